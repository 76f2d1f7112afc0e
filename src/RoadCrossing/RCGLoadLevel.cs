/*
 * Routes UI actions to scene changes. LoadLevel reads the saved CharID, stores CurrentPlayer and
 * opens one of five game scenes, while the other methods open a URL, reload the current scene or
 * return to the start menu.
 */
using UnityEngine;


namespace RoadCrossing
{
	public class RCGLoadLevel: MonoBehaviour
	{
	
		/// <summary>
		/// Passes the string unchanged to Application.OpenURL.
		/// </summary>
		public void LoadURL (string urlName)
		{
			Application.OpenURL(urlName);
		}
	

		/// <summary>
		/// The scene comes from the PlayerPrefs key CharID. Values 1 to 5 map in order to Green,
		/// Boxy, Medival, Desert and Mixed with CurrentPlayer 0, and values 6 to 10 repeat that
		/// order with CurrentPlayer 1. For example, CharID 8 sets CurrentPlayer to 1 and loads
		/// Game_Medival. Any other CharID, including an unset key read as 0, loads nothing.
		/// </summary>
		public void LoadLevel (string levelName)
		{	if(PlayerPrefs.GetInt("CharID")==1)
				{
			print("CharId"+PlayerPrefs.GetInt("CharID"));
			PlayerPrefs.SetInt("CurrentPlayer",0);
			Application.LoadLevel ("Game_Green");
				}
			else if(PlayerPrefs.GetInt("CharID")==2)
				
				{
				print("CharId"+PlayerPrefs.GetInt("CharID"));
				PlayerPrefs.SetInt("CurrentPlayer",0);
				Application.LoadLevel ("Game_Boxy");
				}
			else if(PlayerPrefs.GetInt("CharID")==3)
				{
				
				print("CharId"+PlayerPrefs.GetInt("CharID"));
				PlayerPrefs.SetInt("CurrentPlayer",0);
				Application.LoadLevel ("Game_Medival");
			}
			
		    else if(PlayerPrefs.GetInt("CharID")==4)
			{
				print("CharId"+PlayerPrefs.GetInt("CharID"));
				PlayerPrefs.SetInt("CurrentPlayer",0);
				Application.LoadLevel ("Game_Desert");
			}
			
			
			else if(PlayerPrefs.GetInt("CharID")==5)
				
			{
				print("CharId"+PlayerPrefs.GetInt("CharID"));
				PlayerPrefs.SetInt("CurrentPlayer",0);
				Application.LoadLevel ("Game_Mixed");
			}
			
			
			


			
			else if(PlayerPrefs.GetInt("CharID")==6)
			{
				print("CharId"+PlayerPrefs.GetInt("CharID"));
				PlayerPrefs.SetInt("CurrentPlayer",1);
				Application.LoadLevel ("Game_Green");
			}
			else if(PlayerPrefs.GetInt("CharID")==7)
				
			{
				print("CharId"+PlayerPrefs.GetInt("CharID"));
				PlayerPrefs.SetInt("CurrentPlayer",1);
				Application.LoadLevel ("Game_Boxy");
			}
			else if(PlayerPrefs.GetInt("CharID")==8)
			{
				
				print("CharId"+PlayerPrefs.GetInt("CharID"));
				PlayerPrefs.SetInt("CurrentPlayer",1);
				Application.LoadLevel ("Game_Medival");
			}
			
			else if(PlayerPrefs.GetInt("CharID")==9)
			{
				print("CharId"+PlayerPrefs.GetInt("CharID"));
				PlayerPrefs.SetInt("CurrentPlayer",1);
				Application.LoadLevel ("Game_Desert");
			}
			
			
		    else if(PlayerPrefs.GetInt("CharID")==10)
			
			{
				print("CharId"+PlayerPrefs.GetInt("CharID"));
				PlayerPrefs.SetInt("CurrentPlayer",1);
				Application.LoadLevel ("Game_Mixed");
			}
			
		}
	
		public void RestartLevel ()
		{
			// Reloading by name starts the scene again from its initial state rather than resuming
			// it.
			Application.LoadLevel (Application.loadedLevelName);
		}

		public void Home()
		{
			Application.LoadLevel("CS_StartMenu");
		}

		public void Share()
		{
			Debug.Log("Share Here");
		}

		public void More()
		{
			Debug.Log("More Here");
		}

		public void RateUs()
		{
			Debug.Log("RateUs Here");
		}
	
	}
}
