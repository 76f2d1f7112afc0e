/*
 * Spawns a short-lived flying icon that sizes its GUITexture, fades in, moves to one of three
 * heights, fades out and destroys itself after two seconds.
 */
using UnityEngine;

public class pixelMe : MonoBehaviour {

	
	void Start () {


		// The inset is a square one twentieth of the screen width, for example 64 by 64 on a
		// 1280-wide screen.
		this.GetComponent<GUITexture>().pixelInset=new Rect(0,0,Screen.width/20,Screen.width/20);
		
		// Integer Range excludes 4, so rand is 1, 2 or 3, giving target y 0.85, 0.8 or 0.75; the
		// fade-out starts after 0.6 seconds.
		int rand=Random.Range(1,4);
		if(rand==1)
		{
			iTween.FadeTo(gameObject,iTween.Hash("alpha",1,"time",0.1f,"easeType",iTween.EaseType.easeInQuad));
			iTween.FadeTo(gameObject,iTween.Hash("alpha",0,"time",0.2f,"delay",0.6,"easeType",iTween.EaseType.easeInQuad));
			iTween.MoveTo(gameObject,iTween.Hash("x",0,"y",0.85,"z",0,"time",1.5f,"easeType",iTween.EaseType.easeOutQuart));
		}
		else if(rand==2)
		{
			iTween.FadeTo(gameObject,iTween.Hash("alpha",1,"time",0.1f,"easeType",iTween.EaseType.easeInQuad));
			iTween.FadeTo(gameObject,iTween.Hash("alpha",0,"time",0.2f,"delay",0.6,"easeType",iTween.EaseType.easeInQuad));
			iTween.MoveTo(gameObject,iTween.Hash("x",0,"y",0.8,"z",0,"time",1.5f,"easeType",iTween.EaseType.easeOutQuart));
		}
		else if(rand==3)
		{
			iTween.FadeTo(gameObject,iTween.Hash("alpha",1,"time",0.1f,"easeType",iTween.EaseType.easeInQuad));
			iTween.FadeTo(gameObject,iTween.Hash("alpha",0,"time",0.2f,"delay",0.6,"easeType",iTween.EaseType.easeInQuad));
			iTween.MoveTo(gameObject,iTween.Hash("x",0,"y",0.75,"z",0,"time",1.5f,"easeType",iTween.EaseType.easeOutQuart));
		}
		Invoke("deleteMe",2);
	}

	void deleteMe()
	{
		Destroy(gameObject);
	}
	
	void Update () {

	}
}
