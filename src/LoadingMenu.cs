using UnityEngine;

public class LoadingMenu : MonoBehaviour {

	public static string Levelname;

	public LoadingMenu(){

	}

	// Use this for initialization
	void Start () {
			// Levelname must be set before this scene loads; Menu and MenuTwo set it just before
			// loading "Loading".
			Application.LoadLevel(Levelname);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
