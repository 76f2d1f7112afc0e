/*
 * Spawns the player character from Resources at playerPosition when the scene loads, and other
 * scripts can respawn it through createPlayer via the static mee. When menuPageScript.menupageBool
 * is set, the prefab follows CharacterSelection.selectedCharacter; otherwise a fixed prefab is
 * used.
 */
using UnityEngine;

public class playerCreator : MonoBehaviour {

	public GameObject playerPosition;

	GameObject player;
	
	public static playerCreator mee;

	void Awake()
	{
		mee=this;

		// Without the menu flag, Awake loads Character_1, whereas createPlayer loads Character_2
		// in the same case.
		if(menuPageScript.menupageBool)
		{
			createPlayer();
			print("Example3DObjectCharacter.mee is there");
		}
		else
		{
			player =Instantiate(Resources.Load("Character_1"))as GameObject;
			print("Example3DObjectCharacter.mee is not there");
		}
		
		player.transform.position=playerPosition.transform.position;
	}

	public static  int currentPlayer =1;

	public void createPlayer()
	{
		// Clears PlayerScript.levelfailedBool first, so the flag is false before every spawn,
		// including the one from Awake.
		PlayerScript.levelfailedBool=false;
		if(menuPageScript.menupageBool)
		{
			// Indices 0 to 9 map to Character_1 through Character_10; any other index, negatives
			// included, loads Character_2.
			if(CharacterSelection.selectedCharacter==0)
				player =Instantiate(Resources.Load("Character_1"))as GameObject;
			else if(CharacterSelection.selectedCharacter==1)
				player =Instantiate(Resources.Load("Character_2"))as GameObject;
			else if(CharacterSelection.selectedCharacter==2)
				player =Instantiate(Resources.Load("Character_3"))as GameObject;
			else if(CharacterSelection.selectedCharacter==3)
				player =Instantiate(Resources.Load("Character_4"))as GameObject;
			else if(CharacterSelection.selectedCharacter==4)
				player =Instantiate(Resources.Load("Character_5"))as GameObject;
			else if(CharacterSelection.selectedCharacter==5)
				player =Instantiate(Resources.Load("Character_6"))as GameObject;
			else if(CharacterSelection.selectedCharacter==6)
				player =Instantiate(Resources.Load("Character_7"))as GameObject;
			else if(CharacterSelection.selectedCharacter==7)
				player =Instantiate(Resources.Load("Character_8"))as GameObject;
			else if(CharacterSelection.selectedCharacter==8)
				player =Instantiate(Resources.Load("Character_9"))as GameObject;
			else if(CharacterSelection.selectedCharacter==9)
				player =Instantiate(Resources.Load("Character_10"))as GameObject;
			else
				player =Instantiate(Resources.Load("Character_2"))as GameObject;
			
			print("--------------------------.mee is there");
		}
		else
		{
			player =Instantiate(Resources.Load("Character_2"))as GameObject;
			print("------------------------.mee is not there");
		}
		player.transform.position=playerPosition.transform.position;
	}

	void Start () {

	}
	
	void Update () {
	
	}
}
