/*
 * Handles store screen buttons: some load scenes, others start a Google Play in-app purchase
 * through the Prime31 GoogleIAB plugin, and each purchase press is also logged.
 */
using UnityEngine;
using Prime31;
public class Storemenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void MainMenu(){
		// Stores the target scene name in the static LoadingMenu.Levelname before loading the
		// Loading scene.
		LoadingMenu.Levelname = "MainPage";
		Application.LoadLevel("Loading");
	}
	public void Store(){
		Application.LoadLevel("Storepage");
	}
	public void offerBuy(){
		Debug.Log("offerbuy...");
	}
	public void NoAds(){
		// Purchase results are not handled here; this call only starts the purchase flow for the
		// given product id.
		GoogleIAB.purchaseProduct ("com.example.games.taxi.sim.2018.noads");
		Debug.Log("NoAds...");
	}
	public void Restore(){
		Debug.Log("Restore...");
	}
	public void Back(){
		Application.LoadLevel("Theme01");
	}
	public void UnlockAllTrucks(){
		GoogleIAB.purchaseProduct ("com.example.games.taxi.sim.2018.unlocktrucks");
		Debug.Log("UnlockAllTrucks...");
	}
	public void UnlockAllThemes(){
		GoogleIAB.purchaseProduct ("com.example.games.taxi.sim.2018.unlocklevels");
		Debug.Log("UnlockAllThemes...");
	}
	public void UnlockAllTrucksAndThemes(){
		GoogleIAB.purchaseProduct ("com.example.games.taxi.sim.2018.unlocktrucksandlevels");
		Debug.Log("UnlockAllTrucksAndThemes...");
	}
}
