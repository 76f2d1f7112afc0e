using UnityEngine;
using Prime31;

public class completedmenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Scenes here load directly, without the Loading scene.
	/// </summary>
	public void MainMenu(){
		Application.LoadLevel ("MainMenu");
	}
	/// <summary>
	/// Only logs.
	/// </summary>
	public void More(){

		Debug.Log("More...");
	}
	public void Next(){
		Application.LoadLevel ("newSelectLevel");
		Debug.Log("Next...");
	}
}
