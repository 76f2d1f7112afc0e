/*
 * Spins a coin and, when a Zombie-tagged object touches it or the magnet flag brings it within 15
 * units, hides it, credits a coin and reactivates it two seconds later.
 */
using UnityEngine;

public class coinScript : MonoBehaviour {
	int randNum;
	float range;
	GameObject clone;
	bool magnetLaunched;
	Transform player;

	void Start () {
		magnetLaunched=false;
		player=GameObject.FindGameObjectWithTag("Zombie").transform;
		// Integer Random.Range excludes the upper bound, so the spin is 3, 4 or 5 degrees per
		// frame.
		randNum=Random.Range(3,6);
	}

	void Update () {

		transform.Rotate(0,randNum,0);
		if(player)
		{
			range=Vector3.Distance(player.transform.position,this.transform.position);

			// magnetLaunched is never cleared here, so each coin launches at most one magnet copy.
			if(PlayerScript.magnetEnabled && range<15f && !magnetLaunched)
			{
				clone = Instantiate(Resources.Load("CoinMagnet"))as GameObject;
				clone.transform.position=transform.position;
				clone.transform.rotation=transform.rotation;
				clone.SetActive(true);
				magnetLaunched=true;
				// The magnet copy flies toward a point 2 units above the player over 1.8 seconds,
				// but it is destroyed after 0.25 seconds, when the coin is also credited.
				iTween.MoveTo(clone.gameObject,iTween.Hash("x",player.transform.position.x,"y",player.transform.position.y+2,"z",player.transform.position.z,"time",1.8,"easetype","easeOutQuint"));
				Invoke("removeTheCoin",0.25f);
				gameObject.SetActive(false);
				Invoke("makeCoinTrue",2);
				Invoke("addingCoinTexture",0.25f);
			}
		}
	}

	void removeTheCoin()
	{
		Destroy(clone);
	}

	void OnTriggerEnter(Collider collT)
	{
		if(collT.gameObject.tag=="Zombie")
		{
			gameObject.SetActive(false);
			Invoke("makeCoinTrue",2);
			Invoke("addingCoinTexture",0f);
			coinSoundScript.mee.coinSound();
		}
	}

	void addingCoinTexture()
	{
		Instantiate(Resources.Load("coinTextu"));
		SmooothCamera.mee.increasingCoins();
	}

	void makeCoinTrue()
	{
		gameObject.SetActive(true);
	}
}
