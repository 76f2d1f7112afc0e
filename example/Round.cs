// The host's part for one round of the road-crossing game: the prefabs and objects a round needs,
// made with the project's own components, and the swipes a finger would make.
using RoadCrossing;
using RoadCrossing.Types;
using UnityEngine;
using UnityEngine.UI;

public class Round
{
	public RCGGameController controller;
	public GameObject player, deathLine, coin;
	public Transform gameOverCanvas;
	public AudioSource sound, coinSound;

	public static GameObject Make(string name, string tag = "Untagged", Transform parent = null)
	{
		var obj = new GameObject(name) { tag = tag };
		obj.transform.parent = parent;
		return obj;
	}

	static Transform Label(string name, Transform parent)
	{
		var label = Make(name, "Untagged", parent);
		label.AddComponent<Text>();
		return label.transform;
	}

	// Lanes 1 wide from x 1, each with a coin at z 0; the player at x 0, the camera and death line behind it.
	public Round()
	{
		var lane = Make("Lane");
		Resources.Register("Lane", lane);
		coin = Make("Coin");
		coin.AddComponent<coinScript>();
		coin.AddComponent<BoxCollider>().isTrigger = true;
		Resources.Register("Coin", coin);
		var coinIcon = Make("coinTextu");
		coinIcon.AddComponent<GUITexture>();
		coinIcon.AddComponent<pixelMe>();
		Resources.Register("coinTextu", coinIcon);

		player = Make("Player", "Zombie");
		player.AddComponent<RCGPlayer>();
		player.AddComponent<BoxCollider>();
		var camera = Make("Camera", "MainCamera");
		camera.transform.position = new Vector3(-1, 0, 0);
		camera.AddComponent<Camera>();
		camera.AddComponent<SmooothCamera>();
		deathLine = Make("DeathLine");
		deathLine.transform.position = new Vector3(-3, 0, 0);
		var coinSoundObject = Make("CoinSound");
		coinSound = coinSoundObject.AddComponent<AudioSource>();
		coinSoundObject.AddComponent<coinSoundScript>().coin = new AudioClip { name = "coin" };

		var controllerObject = Make("GameController", "GameController");
		sound = controllerObject.AddComponent<AudioSource>();
		controller = controllerObject.AddComponent<RCGGameController>();
		var gameCanvas = Make("GameCanvas").transform;
		gameOverCanvas = Make("GameOverCanvas").transform;
		controller.playerObjects = new[] { player.transform };
		controller.swipeControls = true;
		controller.lanes = new[] { new Lane { laneObject = lane.transform, laneChance = 1, laneWidth = 1, itemChance = 1 } };
		controller.objectDrops = new[] { new ObjectDrop { droppedObject = coin.transform, dropChance = 1 } };
		controller.objectDropOffset = 0;
		controller.precreateLanes = 10;
		controller.levelUpEveryCoins = 5;
		controller.deathLineObject = deathLine.transform;
		controller.deathLineSpeedIncrease = 0.2f;
		controller.soundLevelUp = new AudioClip { name = "levelUp" };
		controller.gameCanvas = gameCanvas;
		controller.pauseCanvas = Make("PauseCanvas").transform;
		controller.gameOverCanvas = gameOverCanvas;
		controller.scoreText = Label("Score", gameCanvas);
		controller.totalCoinsText = Label("TotalCoins", gameCanvas);
		foreach (var name in new[] { "TextScore", "TextTotalCoins", "TextHighScore" }) Label(name, gameOverCanvas);
	}

	// A touch that begins, moves by (dx, dy) and ends, a frame each.
	public static void Swipe(float dx, float dy, float frame = 0.1f)
	{
		foreach (var phase in new[] { TouchPhase.Began, TouchPhase.Moved, TouchPhase.Ended })
		{
			var position = phase == TouchPhase.Began ? new Vector2(500, 500) : new Vector2(500 + dx, 500 + dy);
			Input.touches = new[] { new Touch { phase = phase, position = position } };
			Host.Frame(frame);
		}
	}
}
