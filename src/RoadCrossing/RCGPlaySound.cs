/*
 * Plays a one-shot clip through the AudioSource on the object tagged audioSourceTag, picking a
 * random clip from audioList on Start when playOnStart is set.
 */
using UnityEngine;

namespace RoadCrossing
{
	public class RCGPlaySound: MonoBehaviour
	{
	
		public AudioClip[] audioList;
		public string audioSourceTag = "GameController";
		public bool playOnStart = true;
	
		void  Start ()
		{
			if(playOnStart)
			{
				PlaySound ();
			}
				
		}

	
		/// <summary>
		/// Does nothing when the tag is empty or audioList has no clips.
		/// </summary>
		void  PlaySound ()
		{
			if (audioSourceTag != string.Empty && audioList.Length > 0) {
				 
				// With 4 clips and Random.value 0.6, the index is floor(2.4) = 2; Random.value 1 plays the last clip.
				GameObject
					.FindGameObjectWithTag (audioSourceTag)
					.GetComponent<AudioSource> ().PlayOneShot (audioList [Mathf.Min (Mathf.FloorToInt (Random.value * audioList.Length), audioList.Length - 1)]);
			}

		}
	
		/// <summary>
		/// soundIndex must lie between 0 and audioList.Length - 1.
		/// </summary>
		void  PlaySound ( int soundIndex )
		{
			if (audioSourceTag != string.Empty && audioList.Length > 0) {
				GameObject
					.FindGameObjectWithTag (audioSourceTag)
					.GetComponent<AudioSource> ().PlayOneShot (audioList [soundIndex]);
			}
		}
	
	
	}
	
}
