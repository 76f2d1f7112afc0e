/*
 * Plays character action sounds such as jumps, hits, deaths, slides, turns and power-ups through
 * one AudioSource, which other scripts reach through the static mee. Every method swaps the clip
 * and restarts playback, so a new sound cuts off whatever this source was playing.
 */
using UnityEngine;

public class characterSoundManager : MonoBehaviour {

	public static characterSoundManager mee;
	public AudioClip jump;
	public AudioClip maleHit;
	public AudioClip maleDie;
	public AudioClip femaleHit;
	public AudioClip femaleDie;
	public AudioClip saveMe;
	public AudioClip slide;
	public AudioClip turn;
	public AudioClip power;

	/// <summary>
	/// mee is set only here, so a call through it before this object's Start runs meets a null
	/// reference.
	/// </summary>
	void Start () {
		mee = this;
	}
	
	public void jumpSound()
	{
		GetComponent<AudioSource>().clip = jump;
		GetComponent<AudioSource>().Play();
	}

	public void maleHitSound()
	{
		GetComponent<AudioSource>().clip = maleHit;
		GetComponent<AudioSource>().Play();
	}

	public void maleDieSound()
	{
		GetComponent<AudioSource>().clip = maleDie;
		GetComponent<AudioSource>().Play();
	}
	public void femaleHitSound()
	{
		GetComponent<AudioSource>().clip = femaleHit;
		GetComponent<AudioSource>().Play();
	}

	public void femaleDieSound()
	{
		GetComponent<AudioSource>().clip = femaleDie;
		GetComponent<AudioSource>().Play();
	}

	public void saveMeSound()
	{
		GetComponent<AudioSource>().clip = saveMe;
		GetComponent<AudioSource>().Play();
	}

	public void slideSound()
	{
		GetComponent<AudioSource>().clip = slide;
		GetComponent<AudioSource>().Play();
	}

	public void turnSound()
	{
		GetComponent<AudioSource>().clip = turn;
		GetComponent<AudioSource>().Play();
	}

	public void powerSound()
	{
		GetComponent<AudioSource>().clip = power;
		GetComponent<AudioSource>().Play();
	}
	
	void Update () {

	}
}
