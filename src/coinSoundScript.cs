/*
 * Plays the coin clip on this object's AudioSource via the static mee, set in Start.
 */
using UnityEngine;

public class coinSoundScript : MonoBehaviour {

	public static coinSoundScript mee;

	public AudioClip coin;

	void Start () {
		mee =this;
	}
	
	public void coinSound()
	{
		GetComponent<AudioSource>().clip = coin;
		GetComponent<AudioSource>().Play();
	}

	void Update () {}
}
