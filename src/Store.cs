/*
 * Writes a debug message when a store object is clicked or one of its public button handlers is
 * called; nothing else happens.
 */
using UnityEngine;

public class Store : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown(){
		// The clicked object's name picks the message; a name matching none of these logs nothing.
		if (this.gameObject.name == "Restore") {
			Debug.Log ("Restore Here");
		}
		if (this.gameObject.name =="NoAds") {
			Debug.Log ("NoAds Here");
		}
		if (this.gameObject.name == "BuyAllChar") {
			Debug.Log ("BuyAllChar Here");
		}
	}
	public void GooglePlus(){
		Debug.Log ("GooglePlus Here");
	}
	public void Achivements(){
		Debug.Log ("Achivements Here");
	}
	public void LeaderBoard(){
		Debug.Log ("LeaderBoard Here");
	}
	public void More(){
		Debug.Log ("More Here");
	}
}
