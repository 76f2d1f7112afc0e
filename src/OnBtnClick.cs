/*
 * Handles clicks on named menu objects across several scenes. OnMouseDown reads the name of the
 * object this component sits on and runs each branch whose name matches. A branch either loads a
 * scene, slides a parent container sideways with iTween between fixed x stops, or writes a log
 * message. Progress is shared with other scenes through PlayerPrefs: TrucksUnlocked and
 * TotalUnlockedLevels decide which buttons act, and CurrentLevel, saved by the level buttons,
 * decides which level scene Restart and Next load.
 */
using UnityEngine;

/// <summary>
/// Attach this to each clickable button; Unity only sends OnMouseDown to an object that has a
/// collider.
/// </summary>
public class OnBtnClick : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	/// <summary>
	/// Called by Unity when the mouse is pressed over this object's collider. The name checks are
	/// separate ifs rather than else-ifs, so every branch is tested and each one that matches runs,
	/// in order.
	/// </summary>
	void OnMouseDown () {

		//MENU SCENE //
		if (gameObject.name=="Play"){
			Application.LoadLevel("TruckSelection");
		}
		
		if(gameObject.name=="Store"){
			Application.LoadLevel("Store");

		}

		if(gameObject.name=="TRUCK1"){
			Debug.Log("working....");
			Application.LoadLevel("Theme01");
		}
		if(gameObject.name=="ArrowRight"){

			// Find returns an active object named Trucks, and each click moves it 20 units left
			// through the stops 0, -20, -40, -60, -80 and -100. MoveTo animates over half a
			// second, so x does not change during this call and at most one check below matches;
			// at x = -40, for example, only the move to -60 fires. If x is not exactly on a stop,
			// nothing moves.
			GameObject parent=GameObject.Find("Trucks");
			if(parent.transform.position.x==0)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -20, "time", .5f, "easeType", iTween.EaseType.spring));
			}
			
			if(parent.transform.position.x==-20)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -40, "time", .5f, "easeType", iTween.EaseType.spring));
			}
			
			if(parent.transform.position.x==-40)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -60, "time", .5f, "easeType", iTween.EaseType.spring));
			}
			
			if(parent.transform.position.x==-60)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -80, "time", .5f, "easeType", iTween.EaseType.spring));
			}
			
			// This is the last step to the right. At -100 no check matches, so further clicks do
			// nothing.
			if(parent.transform.position.x==-80)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -100, "time", .5f, "easeType", iTween.EaseType.spring));
			}
		}
		
		if(gameObject.name=="ArrowLeft"){
			// This mirrors ArrowRight, stepping Trucks 20 units back toward 0. At x = 0 no branch
			// matches.
			GameObject parent=GameObject.Find("Trucks");
			if(parent.transform.position.x==-20)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", 0, "time", .5f, "easeType", iTween.EaseType.spring));
			}

			if(parent.transform.position.x==-40)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -20, "time", .5f, "easeType", iTween.EaseType.spring));
			}

			if(parent.transform.position.x==-60)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -40, "time", .5f, "easeType", iTween.EaseType.spring));
			}

			if(parent.transform.position.x==-80)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -60, "time", .5f, "easeType", iTween.EaseType.spring));
			}

			if(parent.transform.position.x==-100)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -80, "time", .5f, "easeType", iTween.EaseType.spring));
			}
		}

		if(gameObject.name=="ArrowR"){

			// The stepping is the same as for the truck arrows, but on LevelsParent, whose range
			// runs to -120 and so has seven stops.
			GameObject parent=GameObject.Find("LevelsParent");

			if(parent.transform.position.x==0)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -20, "time", .5f, "easeType", iTween.EaseType.spring));
			}

			if(parent.transform.position.x==-20)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -40, "time", .5f, "easeType", iTween.EaseType.spring));
			}

			if(parent.transform.position.x==-40)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -60, "time", .5f, "easeType", iTween.EaseType.spring));
			}

			if(parent.transform.position.x==-60)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -80, "time", .5f, "easeType", iTween.EaseType.spring));
			}

			if(parent.transform.position.x==-80)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -100, "time", .5f, "easeType", iTween.EaseType.spring));
			}
			
			if(parent.transform.position.x==-100)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -120, "time", .5f, "easeType", iTween.EaseType.spring));
			}
		}
		
		if(gameObject.name=="ArrowL"){
			// This mirrors ArrowR, stepping LevelsParent back toward 0 one 20-unit stop per click.
			GameObject parent=GameObject.Find("LevelsParent");
			if(parent.transform.position.x==-20)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", 0, "time", .5f, "easeType", iTween.EaseType.spring));
			}
			
			if(parent.transform.position.x==-40)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -20, "time", .5f, "easeType", iTween.EaseType.spring));
			}
			
			if(parent.transform.position.x==-60)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -40, "time", .5f, "easeType", iTween.EaseType.spring));
			}
			
			if(parent.transform.position.x==-80)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -60, "time", .5f, "easeType", iTween.EaseType.spring));
			}
			
			if(parent.transform.position.x==-100)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -80, "time", .5f, "easeType", iTween.EaseType.spring));
			}

			if(parent.transform.position.x==-120)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -100, "time", .5f, "easeType", iTween.EaseType.spring));
			}
		}

		// TRUCK1 has no unlock check and always starts Theme01.
		if(gameObject.name=="TRUCK1"){
			Debug.Log ("Truck1");
			Application.LoadLevel("Theme01");
		}
		if(gameObject.name=="TRUCK2"){
			// GetInt returns 0 when the key was never saved, so until TrucksUnlocked is stored
			// none of TRUCK2 to TRUCK6 acts. A stored 3, for example, lets TRUCK2 and TRUCK3
			// through.
			if(PlayerPrefs.GetInt("TrucksUnlocked")>=2){
				Debug.Log ("Truck2");
				Application.LoadLevel("Theme01");
			}
		}
		if(gameObject.name=="TRUCK3"){
			if(PlayerPrefs.GetInt("TrucksUnlocked")>=3){
				Debug.Log ("Truck3");
				Application.LoadLevel("Theme01");
			}
		}
		if(gameObject.name=="TRUCK4"){
			if(PlayerPrefs.GetInt("TrucksUnlocked")>=4){
				Debug.Log ("Truck4");
				Application.LoadLevel("Theme01");
			}
		}
		if(gameObject.name=="TRUCK5"){
			if(PlayerPrefs.GetInt("TrucksUnlocked")>=5){
				Debug.Log ("Truck5");
				Application.LoadLevel("Theme01");
			}
		}
		if(gameObject.name=="TRUCK6"){
			if(PlayerPrefs.GetInt("TrucksUnlocked")>=6){
				Debug.Log ("Truck6");
				Application.LoadLevel("Theme01");
			}
		}
		//MENU SCENE END//

		//TRUCK SELECTION SCENE//
		if(gameObject.name=="Home"){
			Application.LoadLevel("Menu_New");		}
		
		if(gameObject.name=="More"){
			Debug.Log("More games");

		}
		
		if(gameObject.name=="Rarrow"){
			// Levels uses uneven stops with linear easing instead of spring. The first step is
			// 12.5 units and each later one is 10, ending at -42.5.
			GameObject parent=GameObject.Find("Levels");
			
			if(parent.transform.position.x==0)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -12.5, "time", .5f, "easeType", iTween.EaseType.linear));
			}
			
			if(parent.transform.position.x==-12.5f)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -22.5, "time", .5f, "easeType", iTween.EaseType.linear));
			}
			
			if(parent.transform.position.x==-22.5f)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -32.5, "time", .5f, "easeType", iTween.EaseType.linear));
			}
			
			if(parent.transform.position.x==-32.5f)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -42.5, "time", .5f, "easeType", iTween.EaseType.linear));
			}
		}
		
		if(gameObject.name=="Larrow"){
			GameObject parent=GameObject.Find("Levels");
			// These double literals compare equal to the float x, because 12.5, 22.5, 32.5 and
			// 42.5 are exact in both types.
			if(parent.transform.position.x==-12.5)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", 0, "time", .5f, "easeType", iTween.EaseType.linear));
			}
			
			if(parent.transform.position.x==-22.5)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -12.5, "time", .5f, "easeType", iTween.EaseType.linear));
			}
			
			if(parent.transform.position.x==-32.5)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -22.5, "time", .5f, "easeType", iTween.EaseType.linear));
			}
			if(parent.transform.position.x==-42.5f)
			{
				iTween.MoveTo (parent, iTween.Hash ("x", -32.5, "time", .5f, "easeType", iTween.EaseType.linear));
			}
		}
		
		if(gameObject.name=="01"){
			// Level 1 needs no unlock check. CurrentLevel is saved before the Loading scene is
			// requested, so later scenes can read which level to start.
			PlayerPrefs.SetInt("CurrentLevel",1);
			Application.LoadLevel("Loading");
		}
		
		if(gameObject.name=="02"){
			// Each later level button acts only if TotalUnlockedLevels is at least its own number.
			// A missing key reads as 0 and blocks all of them.
			if(PlayerPrefs.GetInt("TotalUnlockedLevels")>=2){
				PlayerPrefs.SetInt("CurrentLevel",2);
				Application.LoadLevel("Loading");
			}
		}
		
		if(gameObject.name=="03"){
			if(PlayerPrefs.GetInt("TotalUnlockedLevels")>=3){
				PlayerPrefs.SetInt("CurrentLevel",3);
				Application.LoadLevel("Loading");
			}
		}
		
		if(gameObject.name=="04"){
			if(PlayerPrefs.GetInt("TotalUnlockedLevels")>=4){
				PlayerPrefs.SetInt("CurrentLevel",4);
				Application.LoadLevel("Loading");
			}
		}
		
		if(gameObject.name=="05"){
			if(PlayerPrefs.GetInt("TotalUnlockedLevels")>=5){
				PlayerPrefs.SetInt("CurrentLevel",5);
				Application.LoadLevel("Loading");
			}
		}
		
		if(gameObject.name=="06"){
			if(PlayerPrefs.GetInt("TotalUnlockedLevels")>=6){
				PlayerPrefs.SetInt("CurrentLevel",6);
				Application.LoadLevel("Loading");
			}
		}
		
		if(gameObject.name=="07"){
			if(PlayerPrefs.GetInt("TotalUnlockedLevels")>=7){
				PlayerPrefs.SetInt("CurrentLevel",7);
				Application.LoadLevel("Loading");
			}
		}
		
		if(gameObject.name=="08"){
			if(PlayerPrefs.GetInt("TotalUnlockedLevels")>=8){
				PlayerPrefs.SetInt("CurrentLevel",8);
				Application.LoadLevel("Loading");
			}
		}
		
		if(gameObject.name=="09"){
			if(PlayerPrefs.GetInt("TotalUnlockedLevels")>=9){
				PlayerPrefs.SetInt("CurrentLevel",9);
				Application.LoadLevel("Loading");
			}
		}
		
		if(gameObject.name=="10"){
			if(PlayerPrefs.GetInt("TotalUnlockedLevels")>=10){
				PlayerPrefs.SetInt("CurrentLevel",10);
				Application.LoadLevel("Loading");
			}
		}
		
		if(gameObject.name=="11"){
			if(PlayerPrefs.GetInt("TotalUnlockedLevels")>=11){
				PlayerPrefs.SetInt("CurrentLevel",11);
				Application.LoadLevel("Loading");
			}
		}
		
		if(gameObject.name=="12"){
			if(PlayerPrefs.GetInt("TotalUnlockedLevels")>=12){
				PlayerPrefs.SetInt("CurrentLevel",12);
				Application.LoadLevel("Loading");
			}
		}
		
		if(gameObject.name=="13"){
			if(PlayerPrefs.GetInt("TotalUnlockedLevels")>=13){
				PlayerPrefs.SetInt("CurrentLevel",13);
				Application.LoadLevel("Loading");
			}
		}
		
		if(gameObject.name=="14"){
			if(PlayerPrefs.GetInt("TotalUnlockedLevels")>=14){
				PlayerPrefs.SetInt("CurrentLevel",14);
				Application.LoadLevel("Loading");
			}
		}
		
		if(gameObject.name=="15"){
			if(PlayerPrefs.GetInt("TotalUnlockedLevels")>=15){
				PlayerPrefs.SetInt("CurrentLevel",15);
				Application.LoadLevel("Loading");
			}
		}
		//TRUCK SELECTION SCENE END//


		//HUD SCENE//
		if(gameObject.name=="Restart"){
			// The scene name is built from the saved number, so CurrentLevel 4 loads level4. With
			// nothing saved it reads 0 and asks for level0.
			Application.LoadLevel("level"+PlayerPrefs.GetInt("CurrentLevel"));
		}
		
		if(gameObject.name=="Next"){
			// Next moves forward only while a higher level is unlocked. With TotalUnlockedLevels 5
			// and CurrentLevel 3 it loads level4, but at CurrentLevel 5 nothing happens.
			if(PlayerPrefs.GetInt("TotalUnlockedLevels")>PlayerPrefs.GetInt("CurrentLevel")){
				Application.LoadLevel("level"+(PlayerPrefs.GetInt("CurrentLevel")+1));
			}
		}
		
		//INAPP_STORE SCENE//
		if(gameObject.name=="NoAds"){
			// The store buttons below only write a log message; no purchase or unlock is done
			// here.
			Debug.Log("Noads");
		}
		
		if(gameObject.name=="Restore"){
			Debug.Log("Restore");

		}
		
		if(gameObject.name=="UnlockTrucks"){
			Debug.Log("UnlockTrucks");

		}
		
		if(gameObject.name=="UnlockLevels"){
			Debug.Log("UnlockLevels");

		}

		if(gameObject.name=="UnlockAll"){
			Debug.Log("UnlockAll");
		}

		//EXIT POP UP//
		if(gameObject.name=="close"){
			// The pop-up buttons likewise only write a log message.
			Debug.Log("closebtn");
		}

		if(gameObject.name=="Buy"){
			Debug.Log("buybtn");
			
		}
		//RATE US POP UP//
		if(gameObject.name=="Rateus"){
			Debug.Log("rateusbtn");
		}
	}

}
