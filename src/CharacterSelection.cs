using UnityEngine;

public class CharacterSelection : MonoBehaviour {

	// The character picked in the selection screen, 0 for Character_1.
	public static int selectedCharacter;
}
