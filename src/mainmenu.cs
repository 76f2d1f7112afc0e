/*
 * Main menu button handlers: each one loads a scene, quits, opens a web page, calls the shared
 * GameConfigs.mee object, or only logs a message.
 */
using UnityEngine;
public class Mainmenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void StartGame(){
		// Sets the static LoadingMenu.Levelname before loading the Loading scene, as the other
		// menus do for their targets.
		LoadingMenu.Levelname = "TruckSelectionPage";
		Application.LoadLevel("Loading");
	}	
	public void Settings(){
		Application.LoadLevel("SettingsPage");
		Debug.Log("Settings...");
	}
	public void Quit(){
		Application.Quit();
		Debug.Log("Quit...");
	}
	public void Store(){
		Application.LoadLevel("Storepage");
	}
	public void Rate(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.games.taxi.sim2018");
		Debug.Log("Rate Here");
	}
	public void Ach(){
		Debug.Log("Ach Here");
	}
	public void Lb(){
		Debug.Log("Lb Here");
	}
	public void Share(){
		Debug.Log("Share Here");
	}
	public void More(){
		GameConfigs.mee.ShowMoreGames();
		Debug.Log("More Here");

	}
}
