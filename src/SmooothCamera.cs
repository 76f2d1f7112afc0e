using UnityEngine;

public class SmooothCamera : MonoBehaviour {

	public static SmooothCamera mee;

	void Start () {
		mee = this;
	}

	/// <summary>
	/// A coin picked up: one more to the total, and one point to the game's score.
	/// </summary>
	public void increasingCoins()
	{
		RCGGameController.totalCoins++;
		GameObject.FindGameObjectWithTag("GameController").SendMessage("ChangeScore", 1);
	}
}
