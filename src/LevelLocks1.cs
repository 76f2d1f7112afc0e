/*
 * Hides the lock objects for levels already unlocked, using a saved count that is set to 1 on
 * first run.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelLocks1 : MonoBehaviour {

	public LevelLocks1(){

	}

	// Use this for initialization
	void Start () {

		if(!PlayerPrefs.HasKey("TotalLevelsUnlocked")){
			PlayerPrefs.SetInt("TotalLevelsUnlocked",1);
		}

		int LevelsUnlocked = PlayerPrefs.GetInt ("TotalLevelsUnlocked");

		for (int i=2; i<=10; i++) {
			GameObject GotLock = GameObject.Find("Lock"+i);
			// With a count of 4, Lock2 to Lock4 are hidden.
			if(LevelsUnlocked>=i){
				GotLock.SetActive(false);
			}
		}
	
	}
}
