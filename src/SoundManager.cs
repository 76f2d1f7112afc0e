/*
 * Plays interface sounds on this object's AudioSource through the static mee, set in Start; each
 * call replaces the playing clip.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager mee;
	public AudioClip buttonSound;
	public AudioClip buyCharacter;

	void Start () {
		mee = this;
	}

	public void playButtonSound()
	{
		GetComponent<AudioSource>().clip = buttonSound;
		GetComponent<AudioSource>().Play();
	}
	
	public void buyCharSound()
	{
		GetComponent<AudioSource>().clip = buyCharacter;
		GetComponent<AudioSource>().Play();
	}

	void Update () {

	}
}
