/*
 * Fades this object to fully transparent over 0.4 seconds.
 */
using UnityEngine;

public class blackAlpha : MonoBehaviour {
	
	void Start () {
		iTween.FadeTo(gameObject,iTween.Hash("alpha",0,"time",0.4,"delay",0.0f,"easeType",iTween.EaseType.easeInQuad));
	}

	void Update () {}
}
