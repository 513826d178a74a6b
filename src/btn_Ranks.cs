/*
 * Toggles two ranking buttons and, when they are opened, signs in to Google Play Games through
 * PlayGameServices if needed. A successful sign-in submits the stored best score, level and
 * distance to three leaderboards and unlocks each achievement marked as earned in StoreManager.
 * The sign-in handlers are attached in OnEnable and removed in OnDisable, and instance points to
 * the most recently enabled button.
 */
using UnityEngine;
using Prime31;

public class btn_Ranks : MonoBehaviour {

	public GameObject[] Btnyy;
	public bool Wlaczony;
	public static btn_Ranks instance;

	void Awake(){

	}

	/// <summary>
	/// Each enable also hides the buttons and clears Wlaczony, so the panel always starts closed.
	/// </summary>
	void  OnEnable (){
		instance = this;
		//dodaje eventy zwi¹zane z GooglePlay
		GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
		GPGManager.authenticationFailedEvent += authenticationFailedEvent;

		Wlaczony = false;
		Btnyy[0].SetActive(false);
		Btnyy[1].SetActive(false);

	}
	
	/// <summary>
	/// Pairs with OnEnable so that re-enabling does not attach the handlers twice and a disabled
	/// button ignores sign-in events.
	/// </summary>
	void  OnDisable (){
		//usuwam eventy zwiazane z GooglePlay
		GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
		GPGManager.authenticationFailedEvent -= authenticationFailedEvent;

	}
		

	/// <summary>
	/// Sign-in is requested only when opening. Scores are sent by authenticationSucceededEvent, so
	/// a click from a player who is already signed in sends nothing.
	/// </summary>
	void OnClick(){
		if(!Wlaczony){

			//jesli nie jest zalogowany to loguję
			if(!PlayGameServices.isSignedIn())
				PlayGameServices.authenticate();

			Wlaczony = true;
			Btnyy[0].SetActive(true);
			Btnyy[1].SetActive(true);
		}
		else{
			Wlaczony = false;
			Btnyy[0].SetActive(false);
			Btnyy[1].SetActive(false);
		}
				
		
	}

	/// <summary>
	/// Logs the parameter, then submits scores and achievements through GooglePlayCenter.
	/// </summary>
	void authenticationSucceededEvent (string param) 
	{
		Debug.Log ("authenticationSucceededEvent: " + param);
		GooglePlayCenter();
	}
	
	
	void authenticationFailedEvent (string error) 
	{
		Debug.Log ("AJAJAJAJAJAJAJAJAERRRORRFailedEvent: " + error);
	}

	public void GooglePlayCenter(){
		SendRanksGoogle();
		SendAchivGoogle();
	}

	void SendRanksGoogle(){

		// Personal bests are sent.
		PlayGameServices.submitScore("LEADERBOARD_ID_SCORE", Org.instance.ScoreRek);			//WYNIK
		
		PlayGameServices.submitScore("LEADERBOARD_ID_LEVEL", Org.instance.LewelAchieved);		//LEWEL
		
		PlayGameServices.submitScore("LEADERBOARD_ID_DISTANCE", Org.instance.DystansAchievedRek);	//DYSTANS
	
	}

	void SendAchivGoogle(){
		
		// mm is the index into AchivZdobyte. Each true entry from 0 to 34 unlocks the achievement
		// with the same two-digit number, and entries past 34 are ignored. At most one check below
		// matches a given index, so their order does not matter.
		int mm = 0;

		//pobieram info o osiagnieciach
		foreach(bool a in StoreManager.instance.AchivZdobyte){
			if(a == true){


				//osiagniecia w lollipop
				if(mm == 0){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_00",true);
				}
				if(mm == 1){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_01",true);
				}
				if(mm == 2){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_02",true);
				}
				if(mm == 3){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_03",true);
				}
				if(mm == 7){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_07",true);
				}

				//osiagniecia w kitkat
				if(mm == 13){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_13",true);
				}
				if(mm == 10){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_10",true);
				}
				if(mm == 9){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_09",true);
				}
				if(mm == 12){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_12",true);
				}
				if(mm == 4){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_04",true);
				}
				if(mm == 5){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_05",true);
				}
				if(mm == 6){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_06",true);
				}
				if(mm == 8){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_08",true);
				}
				if(mm == 11){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_11",true);
				}
				if(mm == 14){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_14",true);
				}

				//osiagniecia w hierarchy
				if(mm == 15){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_15",true);
				}
				if(mm == 16){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_16",true);
				}
				if(mm == 17){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_17",true);
				}
				if(mm == 18){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_18",true);
				}
				if(mm == 19){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_19",true);
				}
				if(mm == 20){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_20",true);
				}
				if(mm == 21){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_21",true);
				}
				if(mm == 22){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_22",true);
				}
				if(mm == 23){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_23",true);
				}
				if(mm == 24){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_24",true);
				}
				if(mm == 25){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_25",true);
				}
				if(mm == 26){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_26",true);
				}
				if(mm == 27){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_27",true);
				}
				if(mm == 28){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_28",true);
				}
				if(mm == 29){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_29",true);
				}
				if(mm == 30){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_30",true);
				}
				if(mm == 31){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_31",true);
				}
				if(mm == 32){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_32",true);
				}
				if(mm == 33){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_33",true);
				}
				if(mm == 34){
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_34",true);
				}

			}
			
			mm += 1;
		}
		
	}

}
