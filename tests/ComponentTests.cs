/*
 * Exercises single game components on an empty scene, driving them with Host frames and with the
 * Input, Resources and PlayerPrefs values each test writes itself. Sound scripts are checked
 * through the clips recorded on an AudioSource, and visual ones through renderer, sprite and
 * material state. The spawn and magnet tests build on the Round fixture's player, coin and
 * controller. Static flags such as mute.mute1 and PlayerScript's booleans are set by each test
 * before the first frame that reads them.
 */
using System.Collections.Generic;
using System.Linq;
using RoadCrossing;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class ComponentTests : HostTest
{
	/// <summary>
	/// Adds the script on a new object named after its type and gives every public AudioClip field
	/// a clip named after that field. The played list therefore reads back as field names, and the
	/// returned AudioSource on the same object is where the plays are expected to be recorded.
	/// </summary>
	static AudioSource Clips<T>(out T script, string tag = "Untagged") where T : MonoBehaviour, new()
	{
		script = Add<T>(typeof(T).Name, tag);
		foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			field.SetValue(script, new AudioClip { name = field.Name });
		return script.gameObject.AddComponent<AudioSource>();
	}

	/// <summary>
	/// Names of the clips played on the source, in play order.
	/// </summary>
	static string[] Played(AudioSource source) { return source.played.Select(c => c.name).ToArray(); }

	[Fact]
	public void FPSDisplayDrawsTheSmoothedFrameTime()
	{
		Add<FPSDisplay>("FPS");
		// A hundred frames of 0.02 s each give 20.0 ms, and 1 / 0.02 gives 50 fps. After that many
		// equal frames the smoothed figure is expected to have settled on exactly that one label.
		Host.Frames(100, 0.02f);
		Assert.Equal("20.0 ms (50 fps)", GUI.labels.Single());
	}

	[Fact]
	public void AClickOnSoundTogglesTheVolumeAndSpriteAndAMissDoesNot()
	{
		// The mute flag is static, so it is cleared first to make the first tap the muting one.
		mute.mute1 = false;
		var sound = Add<SpriteRenderer>("Sound");
		var toggle = sound.gameObject.AddComponent<mute>();
		toggle.muteTex1 = new Sprite();
		toggle.unMuteTex1 = new Sprite();
		Tap(sound.gameObject);
		Assert.Equal((0f, toggle.muteTex1), (AudioListener.volume, sound.sprite));
		// A press at the screen's corner, away from the button, must leave the volume as it was.
		Input.mouseDown = true;
		Input.mousePosition = new Vector3(0, 0, 0);
		Host.Frame(0.1f);
		Assert.Equal(0f, AudioListener.volume);
		Tap(sound.gameObject);
		Assert.Equal((1f, toggle.unMuteTex1), (AudioListener.volume, sound.sprite));
	}

	[Fact]
	public void EachSoundMethodPlaysItsClip()
	{
		SoundManager sounds;
		var source = Clips(out sounds);
		sounds.playButtonSound();
		sounds.buyCharSound();
		Assert.Equal(new[] { "buttonSound", "buyCharacter" }, Played(source));
		characterSoundManager character;
		source = Clips(out character);
		// Each sound method is reached by name through SendMessage, in the same order as the
		// expected clip list.
		foreach (var name in new[] { "jump", "maleHit", "maleDie", "femaleHit", "femaleDie", "saveMe", "slide", "turn", "power" })
			character.SendMessage(name + "Sound");
		Assert.Equal(new[] { "jump", "maleHit", "maleDie", "femaleHit", "femaleDie", "saveMe", "slide", "turn", "power" }, Played(source));
		coinSoundScript coin;
		source = Clips(out coin);
		coin.coinSound();
		Assert.Equal(new[] { "coin" }, Played(source));
	}

	[Fact]
	public void DogsBarkAtStartAt50sAndEvery60sAfterEach()
	{
		dogsBarkingSound dogs;
		var source = Clips(out dogs);
		// Three one-second frames, each expected to play the next of the three bark clips in turn.
		Host.Frames(3, 1);
		Assert.Equal(new[] { "barkSoind1", "barkSoind2", "barkSoind3" }, Played(source));
		var barks = new List<float>();
		// A time is recorded for every frame whose latest clip is the first bark. Frames after a
		// bark stay out of the list only if another clip plays in them, so the expected list also
		// checks the barks that follow.
		while (Time.time < 112)
		{
			Host.Frame(1);
			if (source.played.Last().name == "barkSoind1") barks.Add(Time.time);
		}
		Assert.Equal(new float[] { 51, 61, 111 }, barks);
	}

	[Fact]
	public void PlaySoundPlaysARandomClipOnStartAndAChosenOneOnRequest()
	{
		// The source carries the GameController tag. With four clips the start-up pick can be any
		// of them, so only membership is checked, while the request for index 2 must be exact.
		var source = Add<AudioSource>("Source", "GameController");
		var play = Add<RCGPlaySound>("Play");
		play.audioList = Enumerable.Range(0, 4).Select(i => new AudioClip { name = "clip" + i }).ToArray();
		Host.Frame(0.1f);
		Assert.Contains(source.played.Single(), play.audioList);
		play.SendMessage("PlaySound", 2);
		Assert.Equal("clip2", source.played.Last().name);
	}

	[Fact]
	public void RandomizeColorPaintsEveryChildRendererOneColour()
	{
		var car = Add<RCGRandomizeColor>("Car");
		car.colorList = new[] { new Color(1, 0, 0, 1), new Color(0, 1, 0, 1), new Color(0, 0, 1, 1) };
		// Three child parts under the car. After one frame they must share a single colour taken
		// from the list.
		var renderers = Enumerable.Range(0, 3).Select(i => Round.Make("Part", "Untagged", car.transform).AddComponent<Renderer>()).ToArray();
		Host.Frame(0.1f);
		Assert.Single(renderers.Select(r => r.material.color).Distinct());
		Assert.Contains(renderers[0].material.color, car.colorList);
	}

	[Fact]
	public void RendererOffHidesTheRenderer()
	{
		var renderer = Add<Renderer>("Hidden");
		renderer.gameObject.AddComponent<rendererOff>();
		Host.Frame(0.1f);
		Assert.False(renderer.enabled);
	}

	static playerCreator Creator()
	{
		// Registers Character_1 to Character_10, so any selected index has a prefab to spawn.
		for (int i = 1; i <= 10; i++) Resources.Register("Character_" + i, Round.Make("Character_" + i));
		var spot = Round.Make("Spot");
		spot.transform.position = new Vector3(3, 0, 2);
		var creator = Add<playerCreator>("Creator");
		creator.playerPosition = spot;
		// Set true here so the tests can see whether the spawn clears it.
		PlayerScript.levelfailedBool = true;
		return creator;
	}

	[Fact]
	public void PlayerCreatorSpawnsTheSelectedCharacter()
	{
		Creator();
		menuPageScript.menupageBool = true;
		// Index 4 is expected to spawn Character_5, one above the index.
		CharacterSelection.selectedCharacter = 4;
		Host.Frame(0.1f);
		Assert.Equal(new Vector3(3, 0, 2), GameObject.Find("Character_5(Clone)").transform.position);
		Assert.False(PlayerScript.levelfailedBool);
	}

	[Fact]
	public void PlayerCreatorWithoutTheMenuFlagSpawnsCharacterOne()
	{
		var creator = Creator();
		menuPageScript.menupageBool = false;
		Host.Frame(0.1f);
		Assert.Equal(new Vector3(3, 0, 2), GameObject.Find("Character_1(Clone)").transform.position);
		Assert.True(PlayerScript.levelfailedBool);
		// A direct call after the first spawn is expected to bring out Character_2.
		creator.createPlayer();
		Assert.NotNull(GameObject.Find("Character_2(Clone)"));
	}

	[Fact]
	public void TheMagnetPullsANearCoinToThePlayerButNotAFarOne()
	{
		RCGGameController.totalCoins = 0;
		var round = new Round();
		// Item chance is set to zero and the death line is removed, leaving the two coins placed
		// below as the ones under test.
		round.controller.lanes[0].itemChance = 0;
		round.controller.deathLineObject = null;
		var magnet = Round.Make("CoinMagnet");
		magnet.SetActive(false);
		Resources.Register("CoinMagnet", magnet);
		// One coin at z 5 and one at z 15; only the near one is expected to be within the magnet's
		// reach.
		var near = (Transform)Object.Instantiate(round.coin.transform, new Vector3(0, 0, 5), Quaternion.identity);
		var far = (Transform)Object.Instantiate(round.coin.transform, new Vector3(0, 0, 15), Quaternion.identity);
		PlayerScript.magnetEnabled = true;
		Host.Frame(0.1f);
		// The flag is cleared after one frame. The check below expects the near coin to be gone
		// already, with a CoinMagnet copy in its place.
		PlayerScript.magnetEnabled = false;
		var copy = GameObject.Find("CoinMagnet(Clone)");
		Assert.Equal((false, true), (near.gameObject.activeSelf, far.gameObject.activeSelf));
		// Cancel unpauses the round. The copy must then move toward the player, ending below z 4.9
		// within two frames and being destroyed within two more, scoring one coin.
		Input.buttonsDown.Add("Cancel");
		Host.Frames(2, 0.1f);
		Assert.InRange(copy.transform.position.z, 0, 4.9f);
		Host.Frames(2, 0.1f);
		Assert.True(copy == null);
		Assert.Equal((1, 1), (round.controller.score, RCGGameController.totalCoins));
	}

	[Fact]
	public void AMagnetCopyTouchingThePlayerIsDestroyed()
	{
		// The player object carries the Zombie tag. A trigger on the copy touching its collider is
		// expected to destroy the copy within one frame.
		Add<BoxCollider>("Player", "Zombie");
		var copy = Add<destroyCoinMagnet>("CoinMagnet(Clone)");
		copy.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		Host.Frame(0.1f);
		Assert.True(copy == null);
	}

	[Fact]
	public void ImageEffectsDrawThroughTheirMaterial()
	{
		var sepia = Add<Camera>("Camera").gameObject.AddComponent<SepiaTone>();
		var vortex = Add<Camera>("Camera").gameObject.AddComponent<Vortex>();
		sepia.shader = new Shader();
		vortex.shader = new Shader();
		Host.Frame(0.1f);
		var first = Graphics.blits.Select(b => b.material).ToArray();
		Host.Frame(0.1f);
		// The second frame must blit with the very same materials, so each effect is expected to
		// build its material once and reuse it.
		Assert.Equal(first, Graphics.blits.Select(b => b.material));
		Assert.Equal(new[] { sepia.shader, vortex.shader }, first.Select(m => m.shader));
		// Expected vortex defaults: an angle of 50 degrees passed in radians, and a centre of 0.5,
		// 0.5 with a radius of 0.4, 0.4.
		Assert.Equal(50 * Mathf.Deg2Rad, (float)first[1].properties["_Angle"]);
		Assert.Equal(new Vector4(0.5f, 0.5f, 0.4f, 0.4f), first[1].properties["_CenterRadius"]);
	}
}
