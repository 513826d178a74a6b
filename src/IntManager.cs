/*
 * Drives the menu UI: it moves a camera between pages, shows or hides buttons and windows, and
 * after a finished run counts up distance and coins with tweens, sounds and particles while saving
 * new totals and records. The PodStrona setter is the hub: the buttons, the Escape key and Start
 * all set it, and it toggles buttons, tweens the camera and hides store items. Start picks either
 * the end-of-run path (page 1, then Naliczanie) or the main page 0. Naliczanie commits totals
 * first and then runs the distance count and the coin count in turn. Several properties are
 * tweened by Go through their names given as strings, so renaming them breaks those tweens.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using GoEase;
using Prime31;
using PathologicalGames;
using Prime31.MessageKit;

public class IntManager : MonoBehaviour
{

	public GameObject CameraUI;
	public GameObject ReklamDH2;
	public Transform PanelWindows;
	public GameObject WindowsDataErase;
	public GameObject WindowsLanguage;
	public GameObject WindowsExit;
	public GameObject WindowsMoreMoney;
	public UIToggle BankTogle;
	public Przewijak przeijakBank;
	public Transform CoinPoz;
	public Transform StartPozCoin;
	public Transform CoinPref;
	public Transform Partikle_Smoke;
	public Transform Partikle_Explo;
	public Transform Partikle_Blask;
	public Vector3 PozCoinStart;

	public GameObject Btn_Setings;
	public GameObject Btn_Store;
	public GameObject Btn_Ranks;
	public GameObject Btn_Back;

	public Transform FireWorks;
	public Transform CoinSprite;

	/// <summary>
	/// Backing field of PodStrona; writing it directly skips every side effect of the setter.
	/// </summary>
	public int PodStronaTemp;
	/// <summary>
	/// Page index set by the buttons: -1 from SetingsButton, 1 from EndButton, 2 from ShopButton, 0
	/// for the main page. Camera targets are 4000, 2000, 0 and -2000, one page per 2000 units.
	/// Values outside -1..2 still run the common tail below.
	/// </summary>
	public int PodStrona { 
		get { 
			return PodStronaTemp;
		} 
		set { 
			PodStronaTemp=value;						
			if (PodStronaTemp == -1) {
				Btn_Setings.gameObject.SetActive (false);
				Btn_Store.gameObject.SetActive (false);
				Btn_Ranks.gameObject.SetActive (false);
				Btn_Back.gameObject.SetActive (true);
				ReklamDH2.gameObject.SetActive(false);
				AnimujKamere (4000f);
				Reklamy.loadAd (0);
			}
			if (PodStronaTemp == 0) {
				ReklamDH2.gameObject.SetActive(true);
				Btn_Setings.gameObject.SetActive (true);
				Btn_Store.gameObject.SetActive (true);
				Btn_Ranks.gameObject.SetActive (true);
				Btn_Back.gameObject.SetActive (false);
				AnimujKamere (2000f);
				Reklamy.loadAd (0);
			}
			if (PodStronaTemp == 1) {
				ReklamDH2.gameObject.SetActive(false);
				Btn_Setings.gameObject.SetActive (false);
				Btn_Store.gameObject.SetActive (false);
				Btn_Ranks.gameObject.SetActive (false);
				Btn_Back.gameObject.SetActive (true);
				AnimujKamere (0f);
				Reklamy.loadAd (0);
			}
			if (PodStronaTemp == 2) {
				ReklamDH2.gameObject.SetActive(false);
				Btn_Setings.gameObject.SetActive (false);
				Btn_Store.gameObject.SetActive (false);
				Btn_Ranks.gameObject.SetActive (false);
				Btn_Back.gameObject.SetActive (true);
				AnimujKamere (-2000f);
			}

			//WYUCZENIE WSZYSTKICH BTNOW
			Transform TempParent = TotalCoinsLabel.parent.parent;
			// Hidden on every page, overriding the true set for page 0 above.
			Btn_Ranks.gameObject.SetActive(false);
			Reklamy.SetGameObjectActive (TempParent.gameObject, "Btn__Language", false);
			Reklamy.SetGameObjectActive (TempParent.gameObject, "Btn__RateApp", false);
			Reklamy.SetGameObjectActive (TempParent.gameObject, "Btn__OtherGame",false);


			GameObject Panel_Bank = Reklamy.FindGameObject(TempParent.gameObject, "4________Panel_BANK");
			GameObject StoreITem_1 = Reklamy.FindGameObject (Panel_Bank, "StoreItem_1");
			Reklamy.SetGameObjectActive (StoreITem_1, "1_LargeCoinPack",false);
			Reklamy.SetGameObjectActive (StoreITem_1, "2_MegaCoinPack", false);

			// The small coin pack stays visible only while Reklamy.isAdAvai returns true.
			if(!Reklamy.isAdAvai()) Reklamy.SetGameObjectActive (StoreITem_1, "0_SmallCoinPack", false);

		}
	}
	public delegate void CoinUpdate();
	/// <summary>
	/// Raised by UpdateTotalCoin when at least one listener is attached; being static, it is shared
	/// by every instance.
	/// </summary>
	public static event CoinUpdate coinUpdate;
	/// <summary>
	/// Each time this component is enabled, every store tab is switched back on.
	/// </summary>
	void OnEnable(){
		foreach(GameObject go in SklepTabsy)
		{
			go.SetActive (true);
		}
	}



	public GameObject[] SklepTabsy;

	public GameObject[] Kulaaa;

	void Update(){
		// On page 0, Escape calls exitGame on the Android activity; off Android, or when the call
		// fails, the exception is only logged. Any other page goes back one step through
		// BackButton.
		if(Input.GetKeyDown(KeyCode.Escape)){
			if(PodStrona==0){
				try{
					AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
					currentActivity.Call ("exitGame");
				}catch(Exception){
					Debug.Log ("exitGame error");
				}


			}else{
				BackButton();
			}
		}
	}


	public GameObject[] BtnStarty;

	public GameObject BtnBuyGame;
	public GameObject BtnBuyGame2;
	public GameObject WindowsMy;
	bool PierwszyRazWybJ;
	void Awake()
	{
		// Set here so other scripts can reach the menu through IntManager.instance.
		instance = this;
		Org.instance.SetupLenguage (1);
		// Refreshes the coin label after a delay, and only when no run has just ended.
		StartCoroutine (OdpalZOpuznieniem());

		WindowsMy.gameObject.SetActive (false);
	}

	public bool CzyGrPieRaz;
	// Use this for initialization
	void Start () {


		PlayerPrefs.Save ();

		// Only scene 0 builds the menu; other scenes go straight to the Android payment query.
		if (Application.loadedLevel == 0) {

			UpdateStanuPaskowIinnych ();
			// After a run the camera snaps to y 0 and page 1 starts the count. The return skips
			// the first-run check and the payment query.
			if (Org.GameEnd) {
				CameraUI.transform.localPosition = new Vector3 (0, 0, CameraUI.transform.localPosition.z);
				PodStrona=1;

				StartCoroutine(Naliczanie());

				return;
			}


			// Starting at 1800 lets the PodStrona = 0 tween slide the camera up to 2000.
			CameraUI.transform.localPosition = new Vector3 (0, 1800, CameraUI.transform.localPosition.z);
			PodStrona=0;


			JesliPierwszyRaz ();

		}
		// Asks the Android activity for a string from getSucPayIds and hands it to
		// Reklamy.AddExMoney; failures are only logged.
		try{
			AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			string suc = currentActivity.Call<string> ("getSucPayIds");

			Reklamy.AddExMoney(suc);
		}catch(Exception){
			Debug.Log ("getSucPayIds excepiton");
		}
	}
	void JesliPierwszyRaz(){

			PierwszyRazWybJ = true;
			if(!PierwszyRazWybJ){
				PierwszyRazWybJ = true;
				Save.SaveBool("PierwszyRazWybJ",PierwszyRazWybJ);
				LanguageWindow();
			}

	}

	/// <summary>
	/// Waits three frames and then one second before refreshing the total coins and raising
	/// coinUpdate.
	/// </summary>
	IEnumerator OdpalZOpuznieniem(){
		yield return null;
		yield return null;
		yield return null;
		yield return new WaitForSeconds (1);	
		if(!Org.GameEnd)
		{
			UpdateTotalCoin ();
		}
	}

	/// <summary>
	/// Opens page 2. Once Reklamy.TimeOdRekamy reaches 1.5, it shows an interstitial if one is
	/// ready and requests one otherwise.
	/// </summary>
	public void ShopButton(){
		PodStrona = 2;

		if (Reklamy.TimeOdRekamy >= 1.5f) {
			if (Reklamy.instance.CzyInterstitiaGotowa ()) {
				Reklamy.instance.WlaczInterstitial ();
			} else {
				Reklamy.instance.RRequestInterstitial ();
			}
		} 
	}	
	public void EndButton(){
		PodStrona = 1;
	}		
	public void SetingsButton(){
		PodStrona = -1;
	}		
	/// <summary>
	/// From -1 it goes to 0. From 2 it goes to 1 after a run and to 0 otherwise. Any other page
	/// steps down by one, for example 1 to 0.
	/// </summary>
	public void BackButton(){

		if (PodStrona == -1) {
			PodStrona ++;
			return;
		}
		if (Org.GameEnd == true && PodStrona == 2) {
			PodStrona--;
			return;
		}
		else if(Org.GameEnd == false && PodStrona == 2){
			PodStrona = 0;
			return;
		}
		PodStrona --;
	}

	public void StartGameButton(){
		StartCoroutine (StrGame ());
	}

	/// <summary>
	/// Reads the saved CzyGrPieRaz flag and waits half a second after ZaslonkiOn. The first time it
	/// saves the flag and loads scene 2; after that it loads scene 1.
	/// </summary>
	IEnumerator StrGame(){
		CzyGrPieRaz = Load.LoadBool ("CzyGrPieRaz");
		Org.instance.ZaslonkiOn ();
		yield return new WaitForSeconds (0.5f);
		if (!CzyGrPieRaz) {
			CzyGrPieRaz = true;
			Save.SaveBool ("CzyGrPieRaz", CzyGrPieRaz);
			Application.LoadLevelAsync (2);
		} else {
			Application.LoadLevelAsync (1);
		}
	}

	/// <summary>
	/// Destroys the running camera tween so two tweens never move the camera at once. The target
	/// sets z to 0, unlike Start, which keeps the camera's z.
	/// </summary>
	void AnimujKamere(float poz){
		if (_tween != null) _tween.destroy ();
		// Go.defaultEaseType is global, so each tween in this class sets it right before Go.to.
		Go.defaultEaseType = GoEaseType.SineOut;
		_tween = Go.to (CameraUI.transform, 0.5f, new GoTweenConfig ().localPosition (new Vector3 (0, poz, 0)));
	}

	/// <summary>
	/// Snapshots the run values into the Temp fields, then adds them to the Org totals and saves.
	/// The Temp values are the starting points of the animated counts. Example: total 500 and 120
	/// collected gives a label of 500, a saved TotalCoins of 620, and a count from 0 to 120 that
	/// shows 500 up to 620.
	/// </summary>
	IEnumerator Naliczanie(){
		yield return null;

		TempCoinsCollected = Org.CoinsCollected;
		TempTotalCoins = Org.instance.TotalCoins;
		TotalCoinsLabel.text = TempTotalCoins.ToString ();

		Org.instance.TotalCoins = Org.instance.TotalCoins + Org.CoinsCollected;
		Save.SaveInt ("TotalCoins", Org.instance.TotalCoins);
		TotalCoinsLabel.text = TempTotalCoins.ToString ();

		TempLewelZdobyty = Org.LewelZdobyty;
		TempDystansAchieved = Org.DystansAchieved;
		TempLewelAchieved = Org.instance.LewelAchieved;

		Org.instance.LewelAchieved = Org.instance.LewelAchieved + Org.LewelZdobyty;
		Save.SaveInt ("LewelAchieved", Org.instance.LewelAchieved);

		yield return new WaitForSeconds (0.5f);

		Reklamy.instance.Naliczanie ();

		// Each count is yielded, so distance finishes before coins start.
		yield return StartCoroutine (NaliczanieDystansu ());
		yield return StartCoroutine (NaliczanieKasyEnum ());
	}

	//KAsa Listenr
	int NaliczanieKasyTemp;
	/// <summary>
	/// Setter driven by the intProp tween below. Each new value plays the coin sound with pitch 0.5
	/// + (value/TempCoinsCollected)/2, which rises from 0.5 to 1.0, and shows the running total
	/// TempTotalCoins + value.
	/// </summary>
	public int NaliczanieKasy{
		get { return NaliczanieKasyTemp; }
		set { 
			if(NaliczanieKasyTemp != value){
				float SzutPoz=value;
				float Maks=TempCoinsCollected;
				AudioManager.instance.Audio1S(Audio_Coin,0.5f+(SzutPoz/Maks)/2);
				TotalCoinsLabel.text = (TempTotalCoins+value).ToString();
				KasaLabel.text = value.ToString();
				// The bounds are exclusive, so exactly 10, 99, 100, 999, 1000, 9999 or 10000 leave
				// the sprite where it was.
				if(value>10 && value <99)	CoinSprite.transform.localPosition = new Vector3 (-100, CoinSprite.transform.localPosition.y, CoinSprite.transform.localPosition.z);
				if(value >100 && value <999 ) CoinSprite.transform.localPosition = new Vector3 (-125, CoinSprite.transform.localPosition.y, CoinSprite.transform.localPosition.z);
				if(value >1000  && value < 9999)	CoinSprite.transform.localPosition = new Vector3 (-155, CoinSprite.transform.localPosition.y, CoinSprite.transform.localPosition.z);
				if(value >10000)	CoinSprite.transform.localPosition = new Vector3 (-200, CoinSprite.transform.localPosition.y, CoinSprite.transform.localPosition.z);

		

			}
			// Stored even when unchanged, so the next write compares against the latest value.
			NaliczanieKasyTemp = value;
		}
	}
	public Transform DubbleMoneyBtn;
	/// <summary>
	/// Pops in KasaLabel, counts from 0 to TempCoinsCollected over one second, then adds smoke and
	/// sound, checks the record, refreshes totals, may ask for a rating, updates leaderboards and
	/// may offer double money.
	/// </summary>
	IEnumerator NaliczanieKasyEnum()
	{

		TotalCoinsLabel.text = TempTotalCoins.ToString();

		KasaLabel.text = 0.ToString();
		KasaLabel.gameObject.SetActive (true);
		KasaLabel.transform.localScale = new Vector3(0,0,0);
		AudioManager.instance.Audio1S (Audio_Swiwff, 1f);
		Go.defaultEaseType =GoEaseType.Linear;
		Go.to (KasaLabel.transform, 0.2f, new GoTweenConfig().scale(new Vector3(1,1,1)));


		yield return new WaitForSeconds (0.2f);
		Go.defaultEaseType =GoEaseType.BackOut;
		Go.to (KasaLabel.transform, 0.9f, new GoTweenConfig().scale(new Vector3(2,2,2)));

		yield return new WaitForSeconds (0.2f);

		// Reset to zero so the tween starts counting from 0.
		NaliczanieKasy = 0;

		TotalCoinsLabel.text = TempTotalCoins.ToString();
		Go.defaultEaseType = GoEaseType.Linear;
		float Czas = 1;
		timeNalKasy = Czas;
		// The property is named as a string. onComplete sets the label to the saved Org total, so
		// it ends on the real value.
		Go.to(this,Czas,new GoTweenConfig().intProp("NaliczanieKasy",TempCoinsCollected).onComplete(c => KoniecNaliczaniaKasy()));


		yield return new WaitForSeconds (Czas);


		yield return new WaitForSeconds (0.2f);
		Go.defaultEaseType =GoEaseType.BackOut;
		Go.to (KasaLabel.transform, 0.9f, new GoTweenConfig().scale(new Vector3(2,2,2)));


		yield return null;
		PoolManager.Pools ["M"].Spawn (Partikle_Smoke,KasaLabel.transform.position, Quaternion.identity);
		AudioManager.instance.Audio2S (Audio_SZklany,  1.5f,1);
		yield return new WaitForSeconds (0.4f);

		// The record is compared with the coins collected, not with Org.Score.
		if(TempCoinsCollected > Org.instance.ScoreRek)
		{
			ScoreRekord();
		}
		UpdateTotalCoin ();



		ZapytajORAting ();


		// Calls GooglePlayCenter only when the user is signed in to Play Games.
		if (Prime31.PlayGameServices.isSignedIn ()) {
			btn_Ranks.instance.GooglePlayCenter ();
		}

		// Double money is offered only for 1 to 349 coins, and only when a rewarded ad is ready.
		if(TempCoinsCollected >0 && TempCoinsCollected<350 && Reklamy.instance.CzyRewardsAdsIsREady()) {
			DubbleMoneyBtn.gameObject.SetActive (true);
			AudioManager.instance.Audio1S(Audio_Improved,1.1f);
			DubbleMoneyBtn.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);
			Go.defaultEaseType =GoEaseType.BackOut;
			Go.to (DubbleMoneyBtn.transform, 1.5f, new GoTweenConfig().scale(new Vector3(1.7f,1.7f,1.7f)));
		}
		
	}

	public bool juzPytalem2;
	public int iloscOdpalen;
	/// <summary>
	/// Keeps a saved counter that rises by one on each call. It asks for a rating once, when
	/// LewelAchieved is at least 7 and the counter exceeds 5, that is from the sixth call on.
	/// Saving juzPytalem2 stops any further prompt.
	/// </summary>
	void ZapytajORAting(){
		juzPytalem2 = Load.LoadBool ("juzPytalem2");
		iloscOdpalen = Load.LoadInt ("iloscOdpalen");

		iloscOdpalen ++; 

		Save.SaveInt ("iloscOdpalen",iloscOdpalen); 

		if(juzPytalem2==false &&  Org.instance.LewelAchieved>=7 && iloscOdpalen>5){ 
			btnRateApp.instance.OnClick();
			juzPytalem2 = true;
			Save.SaveBool("juzPytalem2",juzPytalem2);
		}
	}

	/// <summary>
	/// Tween completion handler; shows the saved total after the count.
	/// </summary>
	void KoniecNaliczaniaKasy()
	{
		TotalCoinsLabel.text = Org.instance.TotalCoins.ToString();
	}


	//DYSTANS
	int NaliczanieDystTemp;
	/// <summary>
	/// Setter driven by the distance intProp tween; it updates the label only when the value
	/// changes.
	/// </summary>
	public int NaliczanieDyst{
		get { return NaliczanieDystTemp; }
		set { 
			if(NaliczanieDystTemp != value){
				DystansLabel.text = value.ToString();
				
			}
			NaliczanieDystTemp = value;
		}
	}
	public UILabel KasaLabel;
	public UILabel TotalCoinsLabel;
	public UILabel DystansLabel;
	public UILabel DystryctLabel;

	public UILabel HighScore;
	public UILabel HighScoreImproved;
	public UILabel DistanceRekord;
	public UILabel DistanceRekordImproved;
	public UILabel HighScoreRekord;

	public Transform DystryktLabKont;
	public Transform Kula;

	public Transform[] Preloadery;
	public UISprite Prel;
	float PoziomPrel;
	public int IdStacja;

	int TempLewelZdobyty;
	int TempLewelAchieved;
	int TempDystansAchieved;

	float NaliczaniePrelTemp;
	/// <summary>
	/// Sets the progress bar fill; one station is 0.025 of fill, so ten stations span 0.25.
	/// PoziomPrel advances by 0.025 only when the new fill exceeds it by more than 0.025, so it
	/// trails the fill in whole station steps.
	/// </summary>
	public float NaliczaniePrel{
		get { return NaliczaniePrelTemp; }
		set { 
			if(NaliczaniePrelTemp != value){

				Prel.fillAmount = value;

				if(PoziomPrel+0.025 < value)//jak fill amount mia;lo mniejszy od nowego
				{
					PoziomPrel += 0.025f;
				}

				
			}
			NaliczaniePrelTemp = value;
		}
	}
	GoTween _tween;
	GoTween _tween2;
	GoTween _tweenDystans;
	/// <summary>
	/// Animates only when TempDystansAchieved is above 0. The distance counter runs for 0.5 s per
	/// gained level plus 0.6 s, so two levels take 1.6 s. Each gained level grows the bar one step
	/// and adds a station, and a final partial step follows.
	/// </summary>
	IEnumerator NaliczanieDystansu()
	{
		yield return null;

		TotalCoinsLabel.text = TempTotalCoins.ToString();

		DystansLabel.gameObject.SetActive (true);
		DystansLabel.transform.localScale = Vector3.zero;
		AudioManager.instance.Audio1S (Audio_Swiwff, 1f);
		Go.defaultEaseType =GoEaseType.Linear;
		Go.to (DystansLabel.transform, 0.2f, new GoTweenConfig().scale(new Vector3(1,1,1)));



		if (TempDystansAchieved > 0) {
			DystansLabel.gameObject.GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (0.2f);
			Go.defaultEaseType = GoEaseType.Linear;

			Go.to (this, TempLewelZdobyty*0.5f+0.6f, new GoTweenConfig().intProp("NaliczanieDyst",Org.DystansAchieved));

			if(TempLewelZdobyty>0)
			{
				while(TempLewelZdobyty>0)
				{
					
					// Syncs the property to the bar's current fill so the tween starts from where
					// the bar actually is.
					NaliczaniePrel =Prel.fillAmount ;

					Go.defaultEaseType = GoEaseType.Linear;
					Go.to(this,0.5f,new GoTweenConfig().floatProp("NaliczaniePrel",Prel.fillAmount +0.025f));
					print("odejmuje"+TempLewelZdobyty);
					TempLewelZdobyty--;
					yield return new WaitForSeconds(0.5f);
					DodajStacje();
				}
			}

			// The extra fill is (DystansDoBazy/2)/DystansDoBazy of one step; for example, 100
			// gives 0.5 × 0.025 = 0.0125.
			float WzgledDystans=(float)(Org.DystansDoBazy/2);

			NaliczaniePrel = Prel.fillAmount;
			Go.defaultEaseType = GoEaseType.Linear;

			Go.to (this, 0.6f, new GoTweenConfig ().floatProp ("NaliczaniePrel", Prel.fillAmount+((WzgledDystans/Org.DystansDoBazy)*0.025f)));


			yield return new WaitForSeconds (0.6f);

			DystansLabel.gameObject.GetComponent<AudioSource> ().Stop ();


			// If the bar is ahead of PoziomPrel and fewer than ten stations are lit, it eases back
			// to the start of the current station; for example, TempLewelAchieved 13 gives 0.075.
			if(PoziomPrel<Prel.fillAmount && IdStacja <10)
			{
				
				print("jest miejszy");
				Go.defaultEaseType = GoEaseType.Linear;
				Go.to(this,0.6f,new GoTweenConfig().floatProp("NaliczaniePrel",(TempLewelAchieved%10)*0.025f));

			}

			if(TempLewelZdobyty ==0)
			AudioManager.instance.Audio4S (Audio_PowerOff, 1);
		}
		PathologicalGames.PoolManager.Pools ["M"].Spawn (Partikle_Smoke,DystansLabel.transform.position, Quaternion.identity);
		AudioManager.instance.Audio2S (Audio_SZklany,  1.3f,1);


		DystansLabel.transform.localScale = new Vector3(1,1,1);
		Go.defaultEaseType = GoEaseType.BackOut;
		Go.to (DystansLabel.transform, 0.9f, new GoTweenConfig().scale(new Vector3(1.3f,1.3f,1.3f)));



		//distanceRekord
		if(Org.instance.DystansAchievedRek < TempDystansAchieved)
		{
			yield return new WaitForSeconds (0.2f);

			DistansRekord();
		}

		// Reaching the tenth station rotates Kula to 120 degrees before the label shrinks away.
		if(IdStacja == 10)
		{
			Go.defaultEaseType = GoEaseType.SineOut;
			_tweenDystans = Go.to (Kula, 0.9f, new GoTweenConfig().localRotation(new Vector3(0,0,120)));

			yield return new WaitForSeconds (0.9f);

		}
		yield return new WaitForSeconds (0.5f);

		Go.defaultEaseType =GoEaseType.Linear;
		Go.to (DystansLabel.transform, 0.1f, new GoTweenConfig().scale(new Vector3(0,0,0)));

		yield return new WaitForSeconds (0.1f);

		DystansLabel.gameObject.SetActive (false);

	}

	/// <summary>
	/// Pops in HighScore with Org.Score and spawns smoke at KasaLabel's position. ScoreRekord still
	/// stores TempCoinsCollected rather than Org.Score.
	/// </summary>
	IEnumerator NaliczanieScore()
	{
		AudioManager.instance.Audio1S (Audio_Swiwff, 1f);
		HighScore.text = Org.Score.ToString();
		HighScore.transform.localScale = Vector3.zero;
		HighScore.gameObject.SetActive (true);

		Go.defaultEaseType =GoEaseType.Linear;
		Go.to (HighScore.transform, 0.2f, new GoTweenConfig().scale(new Vector3(1,1,1)));

		yield return new WaitForSeconds (0.2f);
		Go.defaultEaseType =GoEaseType.BackOut;
		Go.to (HighScore.transform, 0.9f, new GoTweenConfig().scale(new Vector3(2,2,2)));

		yield return null;

		PoolManager.Pools ["M"].Spawn (Partikle_Smoke,KasaLabel.transform.position, Quaternion.identity);
		AudioManager.instance.Audio2S (Audio_SZklany,  1.5f,1);

		yield return new WaitForSeconds (0.4f);
		if(Org.Score > Org.instance.ScoreRek)
		{
			ScoreRekord();
		}

	}

	void DodajStacje()
	{
		// Raises the station index and the shown level together, one per gained level.
		IdStacja ++;
		StartCoroutine(OdpalAnimDodawaniaStacji());

		TempLewelAchieved++;

		// Language 1 uses no space and a 区 suffix; the others use a space.
		if(Org.instance.WybranyJezyk != 1) DystryctLabel.text = Org.instance.Teksty[3] + " " + TempLewelAchieved.ToString();
		else DystryctLabel.text = Org.instance.Teksty[3]+TempLewelAchieved.ToString()+"区";

		print("TempLewelAchieved" + TempLewelAchieved);



	}
	/// <summary>
	/// Acts only for IdStacja 1 to 10 and uses index IdStacja-1. The tenth pin keeps its colour.
	/// Particles are parented to Kula so they follow its rotation. Click pitch rises from 0.6 to
	/// 1.5.
	/// </summary>
	IEnumerator OdpalAnimDodawaniaStacji()
	{
		if(IdStacja < 11)
		{
			Stacje[IdStacja-1].color = Color.black;
			if (IdStacja != 10) {
				Szpilki [IdStacja - 1].color = ColorAktywny;
			}
			Szpilki[IdStacja-1].gameObject.SetActive (true);

			PathologicalGames.PoolManager.Pools ["M"].Spawn (Partikle_Explo, Stacje [IdStacja - 1].transform.position, Quaternion.identity).parent = Kula;
			PathologicalGames.PoolManager.Pools ["M"].Spawn (FireWorks, Stacje [IdStacja - 1].transform.position, Quaternion.identity).parent = Kula;

			PathologicalGames.PoolManager.Pools ["M"].Spawn (Partikle_Blask,new Vector3(DystryctLabel.transform.position.x+0.2f,DystryctLabel.transform.position.y,0), Quaternion.identity);

			AudioManager.instance.Audio3S(Audio_HardClick,0.5f+IdStacja/10f,1);


			DystryctLabel.transform.localScale= new Vector3(1,1,1);
			yield return null;


			// Destroys the previous label tween so each station restarts the scale from 1.
			if(_tweenDystans!=null)_tweenDystans.destroy();

			Go.defaultEaseType = GoEaseType.BackOut;
		_tweenDystans =	Go.to(DystryctLabel.transform,0.9f,new GoTweenConfig().scale(new Vector3(4,4,4)));


		}
	}
	/// <summary>
	/// Saves the collected coin count as the new score record and pops in the improved label.
	/// </summary>
	void ScoreRekord()
	{
		 Org.instance.ScoreRek = TempCoinsCollected;
		 Save.SaveInt("ScoreRek",Org.instance.ScoreRek);
		HighScoreRekord.text = Org.instance.ScoreRek.ToString();
		HighScoreImproved.gameObject.SetActive (true);
		AudioManager.instance.Audio1S (Audio_Improved,1.1f);


		Go.defaultEaseType = GoEaseType.BackOut;
		Go.to (HighScoreImproved.transform, 0.9f, new GoTweenConfig().scale(new Vector3(2,2,2)));
	}
	/// <summary>
	/// Saves TempDystansAchieved as the new distance record and pops in its label.
	/// </summary>
	void DistansRekord()
	{
		Org.instance.DystansAchievedRek = TempDystansAchieved;
		Save.SaveInt ("DystansAchievedRek", Org.instance.DystansAchievedRek);
		DistanceRekord.text = Org.instance.DystansAchievedRek.ToString();

		AudioManager.instance.Audio1S (Audio_Improved,1f);
		DistanceRekordImproved.gameObject.SetActive (true);
		Go.defaultEaseType = GoEaseType.BackOut;
		Go.to (DistanceRekordImproved.transform, 0.9f, new GoTweenConfig().scale(new Vector3(2,2,2)));
	}
	//Audio
	public AudioClip Audio_Coin;
	public AudioClip Audio_BonusHit;
	public AudioClip Audio_BonusBamm;
	public AudioClip Audio_Swiwff;
	public AudioClip Audio_Explo;
	public AudioClip Audio_SmallClick;
	public AudioClip Audio_HardClick;
	public AudioClip Audio_SZklany;
	public AudioClip Audio_Improved;
	public AudioClip Auio_CachaIn;
	public AudioClip Audio_Error;
	public AudioClip Audio_PowerOff;
	public static IntManager instance;
	int TempCoinsCollected;
	int TempTotalCoins;
	float timeNalKasy;


	//Delegate METhods
	public void UpdateTotalCoin()
	{
		TotalCoinsLabel.text = Org.instance.TotalCoins.ToString();
		if(coinUpdate!=null){
			coinUpdate();
			print("aaa");
		}
	}

	public Color ColorAktywny; 
	public Color ColorNieAktywny; 
	public UISprite[] Stacje;
	public UISprite[] Szpilki;
	/// <summary>
	/// Resets the bar from the saved level. For example, LewelAchieved 23 gives IdStacja 3 and fill
	/// 0.075; stations 0 to 2 are hidden and the rest shown inactive; pins 0 to 2 are active and
	/// the later ones hidden, except index 9.
	/// </summary>
	void UpdateStanuPaskowIinnych()
	{

		//highscore
		DistanceRekord.text = Org.instance.DystansAchievedRek.ToString();
		DistanceRekordImproved.gameObject.SetActive (false);

		HighScoreRekord.text = Org.instance.ScoreRek.ToString();
		HighScoreImproved.gameObject.SetActive (false);

		//totalcoins
		TotalCoinsLabel.text = Org.instance.TotalCoins.ToString ();

		//dystans
		if (Org.instance.WybranyJezyk != 1) {
			DystryctLabel.text = Org.instance.Teksty [3] + " " + Org.instance.LewelAchieved.ToString ();
		}else  {
			DystryctLabel.text = Org.instance.Teksty[3]+Org.instance.LewelAchieved.ToString()+"区";
		}

		IdStacja = Org.instance.LewelAchieved % 10;

		Prel.fillAmount = IdStacja * 0.025f;//poczatek paska
		PoziomPrel = IdStacja * 0.025f;	//poczatek paska



		int Counter = 0;
		foreach (UISprite stacja in Stacje) {//stacje
			
			if(Counter <= IdStacja-1){
				stacja.enabled = false;//ukrywaj wszystkie aktywne
			}
			else{
				stacja.color = ColorNieAktywny;//daj kolor nie aktywny wszystkim
				stacja.enabled = true;					//odkryw nastepne do odkrycia
			}
			
			Counter ++;
		}
		
		Counter = 0;
		foreach (UISprite szpilka in Szpilki) {//odslon szpilki
			
			if(Counter <= IdStacja-1){
				szpilka.color = ColorAktywny;
				szpilka.gameObject.SetActive(true);
			}
			else{
				if(Counter != 9)//jak nie 10 to ukrywaj resztę
				szpilka.gameObject.SetActive(false);
			}
			Counter++;
		}

	}

	GameObject _Windows;
	public float pozDoOdj = 2f;

	public void EraseData()
	{
		// Each window is instantiated under PanelWindows at scale 0.1. Only ExitWindow destroys
		// the previously tracked window first; the other openers just overwrite _Windows.
		_Windows = Instantiate (WindowsDataErase, PanelWindows.position, PanelWindows.rotation);
		_Windows.transform.parent = PanelWindows;
		_Windows.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);

		IntManager.instance.UpdateTotalCoin();
	}
	public void LanguageWindow()
	{
		_Windows = Instantiate (WindowsLanguage, PanelWindows.position, PanelWindows.rotation);
		_Windows.transform.parent = PanelWindows;
		_Windows.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
	}	
	public void ExitWindow()
	{
		UsunOkna ();
		_Windows = Instantiate (WindowsExit, PanelWindows.position, PanelWindows.rotation);
		_Windows.transform.parent = PanelWindows;
		_Windows.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
	}
	public void MoreMoneyWindow()
	{
		_Windows = Instantiate (WindowsMoreMoney, PanelWindows.position, PanelWindows.rotation);
		_Windows.transform.parent = PanelWindows;
		_Windows.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
	}
	void UsunOkna(){
		if(_Windows!=null) Destroy (_Windows);
	}
	/// <summary>
	/// Saves immediately, then refreshes the label and listeners.
	/// </summary>
	public void Add_100_Coins(){
		Org.instance.TotalCoins = Org.instance.TotalCoins + 100;
		Save.SaveInt ("TotalCoins", Org.instance.TotalCoins);

		IntManager.instance.UpdateTotalCoin();
	}
	/// <summary>
	/// Saves the new level, but refreshes only the coin label and listeners, not the district label
	/// or bar.
	/// </summary>
	public void Add_1_District(){
		Org.instance.LewelAchieved = Org.instance.LewelAchieved + 1;
		Save.SaveInt ("LewelAchieved", Org.instance.LewelAchieved);

		IntManager.instance.UpdateTotalCoin();
	}
}
