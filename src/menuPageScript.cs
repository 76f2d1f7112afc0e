using UnityEngine;

public class menuPageScript : MonoBehaviour {

	// Set once the menu page has been through; playerCreator then spawns the selected character.
	public static bool menupageBool;
}
