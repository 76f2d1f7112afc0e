/*
 * Plays whole rounds of the crossing game through the Round fixture, which supplies a controller,
 * a player, a death line and a coin; Host drives the frames and Input carries the presses. The
 * first frame leaves the game paused, and Unpaused adds a Cancel press to start it, which most
 * tests build on. The checks cover lane creation, swipes, stepping, scoring and level-up, the
 * camera and death line, and the game-over screen with the totals it saves in PlayerPrefs.
 */
using System.Linq;
using RoadCrossing.Types;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : HostTest
{
	/// <summary>
	/// The death line is removed unless asked for, so the movement tests are not cut short by it.
	/// The first frame starts paused, and the Cancel press in the second unpauses.
	/// </summary>
	static Round Unpaused(bool deathLine = false)
	{
		var round = new Round();
		if (!deathLine) round.controller.deathLineObject = null;
		Host.Frame(0.1f);
		Input.buttonsDown.Add("Cancel");
		Host.Frame(0.1f);
		return round;
	}

	static string[] Texts(Transform canvas) { return canvas.GetComponentsInChildren<Text>().Select(t => t.text).ToArray(); }

	[Fact]
	public void StartPrecreatesLanesWithItemsAndStartsPaused()
	{
		var round = new Round();
		var other = Round.Make("Player2", "Zombie");
		// With CurrentPlayer set to 1, only the second entry, the round's player, should stay
		// active.
		round.controller.playerObjects = new[] { other.transform, round.player.transform };
		round.controller.objectDropOffset = 4;
		PlayerPrefs.SetInt("CurrentPlayer", 1);
		Host.Frame(0.1f);
		var lanes = GameObject.all.Where(g => g.name == "Lane(Clone)").Select(g => g.transform.position.x);
		// Ten lanes at x 1 to 10. Each is expected to hold one coin at its own x, on a
		// whole-number z from -4 to 3.
		Assert.Equal(Enumerable.Range(1, 10).Select(x => (float)x), lanes);
		var coins = GameObject.all.Where(g => g.name == "Coin(Clone)").Select(g => g.transform.position).ToList();
		Assert.Equal(lanes, coins.Select(p => p.x));
		Assert.All(coins, p => Assert.True(p.z == Mathf.Round(p.z) && p.z >= -4 && p.z <= 3));
		Assert.Equal((false, true), (other.activeSelf, round.player.activeSelf));
		// Starting paused means a time scale of 0, with the pause canvas shown instead of the game
		// canvas.
		Assert.Equal((0f, true, false), (Time.timeScale, round.controller.pauseCanvas.gameObject.activeSelf, round.controller.gameCanvas.gameObject.activeSelf));
	}

	[Fact]
	public void LanesArePickedByTheirWeight()
	{
		var round = new Round();
		var wide = Round.Make("Wide");
		Resources.Register("Wide", wide);
		// Weights 3 and 1 are expected to fill the lane list with three copies of the first lane
		// followed by one wide lane.
		round.controller.lanes = new[] { new Lane { laneObject = round.controller.lanes[0].laneObject, laneChance = 3 }, new Lane { laneObject = wide.transform, laneChance = 1 } };
		Host.Frame(0.1f);
		Assert.Equal(new[] { "Lane", "Lane", "Lane", "Wide" }, round.controller.lanesList.Select(l => l.laneObject.name));
	}

	[Fact]
	public void CancelTogglesPauseAndUnpausingSetsTheGameSpeed()
	{
		var round = new Round();
		// A speed of 2 becomes the time scale once Cancel unpauses, and a second Cancel sets it
		// back to 0.
		round.controller.gameSpeed = 2;
		Host.Frame(0.1f);
		Input.buttonsDown.Add("Cancel");
		Host.Frame(0.1f);
		Assert.Equal((2f, false, true), (Time.timeScale, round.controller.pauseCanvas.gameObject.activeSelf, round.controller.gameCanvas.gameObject.activeSelf));
		Input.buttonsDown.Add("Cancel");
		Host.Frame(0.1f);
		Assert.Equal((0f, true), (Time.timeScale, round.controller.pauseCanvas.gameObject.activeSelf));
	}

	[Fact]
	public void DiagonalSwipesMoveThePlayer()
	{
		var player = Unpaused().player.transform;
		// Swipes are given in screen pixels. (100, 100) steps +1 in x and (-100, 100) steps +1 in
		// z, and the two opposite swipes bring the player back to the origin.
		Round.Swipe(100, 100);
		Assert.Equal(new Vector3(1, 0, 0), player.position);
		Round.Swipe(-100, 100);
		Assert.Equal(new Vector3(1, 0, 1), player.position);
		Round.Swipe(100, -100);
		Round.Swipe(-100, -100);
		Assert.Equal(new Vector3(0, 0, 0), player.position);
	}

	[Fact]
	public void ASwipeTooShortOrTooSlowMovesNothing()
	{
		var player = Unpaused().player.transform;
		// A swipe only 5 across, and one given 0.6 as its third argument, are the too-short and
		// too-slow cases; both must leave the player at the origin.
		Round.Swipe(5, 100);
		Round.Swipe(100, 100, 0.6f);
		Assert.Equal(new Vector3(0, 0, 0), player.position);
	}

	[Fact]
	public void ThePlayerStepsOnlyWhileTheGameRuns()
	{
		var round = new Round();
		var player = round.player;
		Host.Frame(0.1f);
		// The first frame leaves the time scale at 0, and a move while paused is expected to do
		// nothing.
		player.SendMessage("Move", "forward");
		Assert.Equal(0f, player.transform.position.x);
		Time.timeScale = 1;
		player.SendMessage("Move", "forward");
		player.SendMessage("Move", "left");
		Assert.Equal(new Vector3(1, 0, 1), player.transform.position);
		// Putting the death line ahead of the player at x 2 ends the game, after which moves are
		// ignored again.
		round.deathLine.transform.position = new Vector3(2, 0, 0);
		Host.Frame(0.1f);
		player.SendMessage("Move", "forward");
		Assert.Equal(1f, player.transform.position.x);
	}

	[Fact]
	public void LanesKeepAheadOfTheCameraThatFollowsThePlayer()
	{
		var round = Unpaused(true);
		var camera = Camera.main.transform;
		// The player is at x 8 and the death line far behind at -5. After a second of frames, the
		// camera should stand between 5 and 8, the next lane 9 to 10.5 ahead of it, and the death
		// line pulled up to at least the camera's x.
		round.player.transform.position = new Vector3(8, 0, 0);
		round.deathLine.transform.position = new Vector3(-5, 0, 0);
		Host.Frames(10, 0.1f);
		Assert.InRange(camera.position.x, 5, 8);
		Assert.InRange(round.controller.nextLanePosition - camera.position.x, 9, 10.5f);
		Assert.True(round.deathLine.transform.position.x >= camera.position.x);
	}

	[Fact]
	public void APickedUpCoinScoresAndComesBack()
	{
		RCGGameController.totalCoins = 0;
		var round = Unpaused();
		var coin = GameObject.Find("Coin(Clone)");
		// One step forward is expected to reach the coin. It then vanishes, scores 1, adds one to
		// the total coins, plays the coin clip and shows a coin text copy; stepping on and waiting
		// two seconds should bring the coin back.
		round.player.SendMessage("Move", "forward");
		Host.Frame(0.1f);
		Assert.False(coin.activeSelf);
		Assert.Equal(("1", 1, "coin"), (round.controller.scoreText.GetComponent<Text>().text, RCGGameController.totalCoins, round.coinSound.played.Single().name));
		Assert.NotNull(GameObject.Find("coinTextu(Clone)"));
		round.player.SendMessage("Move", "forward");
		Host.Frames(20, 0.1f);
		Assert.True(coin.activeSelf);
	}

	[Fact]
	public void LevelUpCarriesTheRemainderAndCapsTheDeathLineSpeed()
	{
		var controller = new Round().controller;
		controller.deathLineSpeedIncrease = 0.25f;
		Host.Frame(0.1f);
		// ChangeScore 4 then 3 makes 7 points. A count of 2 and a speed of 1.25 fit a level every
		// 5 points with the remainder carried and a 0.25 speed rise. Three more points reach the
		// next level, but the speed stays at its 1.25 cap.
		controller.SendMessage("ChangeScore", 4);
		controller.SendMessage("ChangeScore", 3);
		Assert.Equal((2, 1.25f), (controller.increaseCount, controller.deathLineSpeed));
		controller.SendMessage("ChangeScore", 3);
		Assert.Equal((0, 1.25f), (controller.increaseCount, controller.deathLineSpeed));
		// Each of the two level-ups is expected to play one clip on the GameController's source.
		Assert.Equal(2, GameObject.FindGameObjectWithTag("GameController").GetComponent<AudioSource>().played.Count);
	}

	static Round GameOver(int score)
	{
		// The death line is placed at x 1, ahead of the player, so ten frames are enough to end
		// the game with the given score.
		var round = Unpaused(true);
		round.controller.SendMessage("ChangeScore", score);
		round.deathLine.transform.position = new Vector3(1, 0, 0);
		Host.Frames(10, 0.1f);
		return round;
	}

	[Fact]
	public void TheDeathLineEndsTheGameAndSavesTheTotals()
	{
		Application.loadedLevelName = "Game_Boxy";
		PlayerPrefs.SetInt("Coins", 10);
		var round = GameOver(3);
		// After game over, both the pause and the game canvases are expected to be destroyed.
		Assert.True(round.controller.pauseCanvas == null && round.controller.gameCanvas == null);
		// The 10 saved coins plus a score of 3 give the 13 shown and stored as FinalScore. The
		// high score is kept under a key built from the scene name.
		Assert.Equal(new[] { "SCORE : 3", "TOTAL COINS : 13", "HIGH SCORE : 3" }, Texts(round.gameOverCanvas));
		Assert.Equal((13, 3), (PlayerPrefs.GetInt("FinalScore"), PlayerPrefs.GetInt("Game_Boxy_HighScore")));
		Assert.Single(Debug.logs, l => l.StartsWith("FinalScore"));
		// Submit reloads the current scene, which tears down the controller.
		Input.buttonsDown.Add("Submit");
		Host.Frame(0.1f);
		Assert.Equal("Game_Boxy", Application.loadedLevelName);
		Assert.True(round.controller == null);
	}

	[Fact]
	public void FinalScoreAddsEachGameAndTheHighScoreIsKeptPerScene()
	{
		Application.loadedLevelName = "Game_Boxy";
		PlayerPrefs.SetInt("Coins", 10);
		// With FinalScore already 7, a score of 3 is expected to make it 10. The total coins line
		// shows that 10 rather than the saved Coins plus the score, and another scene's high score
		// is left untouched.
		PlayerPrefs.SetInt("FinalScore", 7);
		PlayerPrefs.SetInt("Game_Green_HighScore", 5);
		var round = GameOver(3);
		Assert.Equal(new[] { "SCORE : 3", "TOTAL COINS : 10", "HIGH SCORE : 3" }, Texts(round.gameOverCanvas));
		Assert.Equal((10, 5), (PlayerPrefs.GetInt("FinalScore"), PlayerPrefs.GetInt("Game_Green_HighScore")));
		// Cancel on the game-over screen is expected to go to MainMenu.
		Input.buttonsDown.Add("Cancel");
		Host.Frame(0.1f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
