using UnityEngine;

public class GameConfigs : MonoBehaviour {

	public static GameConfigs mee;

	void Start () {
		mee = this;
	}

	/// <summary>
	/// Opens the store page of the maker's games.
	/// </summary>
	public void ShowMoreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=com.example.games");
	}
}
