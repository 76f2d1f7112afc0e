/*
 * Mirrors a mute flag every frame onto the global audio volume and the button label, and switches
 * scenes on button presses.
 */
using UnityEngine;
using UnityEngine.UI;

public class Settingsmenu : MonoBehaviour {
	private bool muted = false;
	[SerializeField] Text mutetext;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (muted == true){
			AudioListener.volume = 0;
			mutetext.text = "Unmute";
		} else if (muted ==false){
			AudioListener.volume = 1;
			mutetext.text = "Mute";
		}
	}

	public void MainMenu(){
		LoadingMenu.Levelname = "MainPage";
		Application.LoadLevel("Loading");

	}	
	public void Mute(){

		// Only flips the flag; Update applies the volume and label on the next frame.
		muted = !muted;
	}
	public void Store(){
		Application.LoadLevel("StorePage");
	}
}
