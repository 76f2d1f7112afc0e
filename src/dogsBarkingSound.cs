/*
 * Plays three bark clips a second apart, repeating on self-scheduled timers.
 */
using UnityEngine;

public class dogsBarkingSound : MonoBehaviour {
	public AudioClip barkSoind1;
	public AudioClip barkSoind2;
	public AudioClip barkSoind3;

	void Start () {
		bark1();
		// Because bark1 also reschedules itself every 60 seconds, sequences start at 0, 50, 60,
		// 110 seconds and so on.
		Invoke("bark1",50);
	}

	void bark1()
	{
		GetComponent<AudioSource>().clip = barkSoind1;
		GetComponent<AudioSource>().Play();
		Invoke("bark1",60);
		Invoke("bark2",1);
	}
	
	void bark2()
	{
		GetComponent<AudioSource>().clip = barkSoind2;
		GetComponent<AudioSource>().Play();
		Invoke("bark3",1);
	}
	
	void bark3()
	{
		GetComponent<AudioSource>().clip = barkSoind3;
		GetComponent<AudioSource>().Play();
	}
	
	void Update () {
	}
}
