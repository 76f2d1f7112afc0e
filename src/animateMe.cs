/*
 * Start fades to 0.5, then makeFull and makeHalf invoke each other every second, pulsing this
 * object's alpha between 0.5 and 1 indefinitely.
 */
using UnityEngine;

public class animateMe : MonoBehaviour {

	
	void Start () {

		iTween.FadeTo(gameObject,iTween.Hash("alpha",0.5,"time",1,"delay",0,"easeType",iTween.EaseType.linear));

		Invoke("makeFull",1);
	}

	void makeFull()
	{
		iTween.FadeTo(gameObject,iTween.Hash("alpha",1,"time",1,"delay",0,"easeType",iTween.EaseType.linear));

		Invoke("makeHalf",1);
	}

	void makeHalf()
	{
		iTween.FadeTo(gameObject,iTween.Hash("alpha",0.5,"time",1,"delay",0,"easeType",iTween.EaseType.linear));
		Invoke("makeFull",1);
	}

	void Update () {}
}
