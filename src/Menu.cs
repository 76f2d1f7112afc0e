/*
 * Starts a level when its menu object is clicked. The clicked object's name selects a level
 * number. If the saved unlock count reaches that number, the number is saved as LevelID and the
 * Loading scene is loaded. Every level passes the same scene name through the static
 * LoadingMenu.Levelname, which LoadingMenu's Start reads once Loading opens, so LevelID is the
 * only value here that tells the levels apart. The checks are separate ifs, but a name matches at
 * most one.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
    public Menu( ) {}

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Unity calls this when the pointer is pressed over this object's collider, so each level
	/// object needs a collider and an exact name such as Level7.
	/// </summary>
	void OnMouseDown () {
		// Level1 is the only entry with no unlock check, so it opens even when TotalLevelsUnlocked
		// has never been saved.
		if (gameObject.name.Equals ("Level1")) {
				PlayerPrefs.SetInt("LevelID",1);
				// Levelname is static, so it outlives the switch to the Loading scene and carries
				// the scene name to LoadingMenu.
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			if (gameObject.name.Equals ("Level2") ) {
			// A missing TotalLevelsUnlocked key reads as 0 from PlayerPrefs.GetInt, which blocks
			// this level and every later one until the key is written.
			if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=2){
				PlayerPrefs.SetInt("LevelID",2);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
		}
			
			// The same rule is written here as one condition: with a saved count of 5, Level3 to
			// Level5 load, while Level6 and up do nothing on click.
			if (gameObject.name.Equals ("Level3") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=3) {
				PlayerPrefs.SetInt("LevelID",3);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			if (gameObject.name.Equals ("Level4") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=4) {
				PlayerPrefs.SetInt("LevelID",4);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			if (gameObject.name.Equals ("Level5") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=5) {
				PlayerPrefs.SetInt("LevelID",5);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			if (gameObject.name.Equals ("Level6") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=6) {
				PlayerPrefs.SetInt("LevelID",6);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			if (gameObject.name.Equals ("Level7") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=7) {
				PlayerPrefs.SetInt("LevelID",7);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			if (gameObject.name.Equals ("Level8") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=8) {
				PlayerPrefs.SetInt("LevelID",8);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			if (gameObject.name.Equals ("Level9") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=9) {
				PlayerPrefs.SetInt("LevelID",9);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			if (gameObject.name.Equals ("Level10") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=10) {
				PlayerPrefs.SetInt("LevelID",10);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			// Levels 11 to 20 follow the same pattern; Level15, for example, needs a saved count
			// of at least 15.
			if (gameObject.name.Equals ("Level11") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=11) {
				PlayerPrefs.SetInt("LevelID",11);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			if (gameObject.name.Equals ("Level12") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=12) {
				PlayerPrefs.SetInt("LevelID",12);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			if (gameObject.name.Equals ("Level13") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=13) {
				PlayerPrefs.SetInt("LevelID",13);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			if (gameObject.name.Equals ("Level14") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=14) {
				PlayerPrefs.SetInt("LevelID",14);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			if (gameObject.name.Equals ("Level15") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=15) {
				PlayerPrefs.SetInt("LevelID",15);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			if (gameObject.name.Equals ("Level16") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=16) {
				PlayerPrefs.SetInt("LevelID",16);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			if (gameObject.name.Equals ("Level17") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=17) {
				PlayerPrefs.SetInt("LevelID",17);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			if (gameObject.name.Equals ("Level18") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=18) {
				PlayerPrefs.SetInt("LevelID",18);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			if (gameObject.name.Equals ("Level19") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=19) {
				PlayerPrefs.SetInt("LevelID",19);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
			
			if (gameObject.name.Equals ("Level20") && PlayerPrefs.GetInt("TotalLevelsUnlocked")>=20) {
				PlayerPrefs.SetInt("LevelID",20);
				LoadingMenu.Levelname="SS_Lvl1";
				Application.LoadLevel ("Loading");
			}
	
	}
}
