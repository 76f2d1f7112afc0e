/*
 * Hides this object at start by disabling its Renderer only.
 */
using UnityEngine;

public class rendererOff : MonoBehaviour {
	
	void Start () {
		gameObject.GetComponent<Renderer>().enabled=false;
	}
	
	void Update () {

	}
}
