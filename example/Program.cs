// Starts one round of the road-crossing game on the engine stand-in and prints what the game shows.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

static class Program
{
	static void Main()
	{
		Host.Reset();
		Random.InitState(1);
		Application.loadedLevelName = "Game_Green";
		var round = new Round();
		var controller = round.controller;

		// The first frame runs Awake and Start on each new component before anything is printed.
		Host.Frame(0.1f);
		Console.WriteLine("Started paused: timeScale " + Time.timeScale + ", pause canvas shown " + controller.pauseCanvas.gameObject.activeSelf);
		// A button in Input.buttonsDown counts for one frame only, because Host.Frame clears the
		// set at its end.
		Input.buttonsDown.Add("Cancel");
		Host.Frame(0.1f);
		Console.WriteLine("Unpaused: timeScale " + Time.timeScale);
		for (int step = 1; step <= 6; step++)
		{
			// Each swipe spends three frames: the touch begins, moves by (100, 100), then ends.
			Round.Swipe(100, 100);
			Console.WriteLine("Swipe forward: player at " + round.player.transform.position + ", score " + controller.score
				+ ", total coins " + RCGGameController.totalCoins + ", death line at x " + round.deathLine.transform.position.x.ToString("0.00"));
		}
		Host.Frame(0.1f);
		Console.WriteLine("Score " + controller.score + "; level-up: death line speed " + controller.deathLineSpeed
			+ ", sounds played " + string.Join(", ", round.sound.played.Select(c => c.name)));
		while (!round.gameOverCanvas.gameObject.activeSelf) Host.Frame(0.1f);
		Console.WriteLine("Caught by the death line at x " + round.deathLine.transform.position.x.ToString("0.00") + ", game over:");
		foreach (var text in round.gameOverCanvas.GetComponentsInChildren<Text>()) Console.WriteLine("  " + text.text);
		Console.WriteLine("Saved FinalScore " + PlayerPrefs.GetInt("FinalScore") + ", Game_Green_HighScore " + PlayerPrefs.GetInt("Game_Green_HighScore"));
		Input.buttonsDown.Add("Submit");
		Host.Frame(0.1f);
		Console.WriteLine("Submit restarts: loaded " + Application.loadedLevelName + ", the round's objects are gone: " + !controller);
	}
}
