using UnityEngine;

public class PlayerScript : MonoBehaviour {

	// While on, coinScript pulls the coins near the player to it.
	public static bool magnetEnabled;
	// Set when the level is failed; playerCreator clears it before each spawn.
	public static bool levelfailedBool;
}
