/*
 * Keeps a single ad controller across scene loads. On a finished ad it resets the ad timer and
 * refreshes whichever reward and UI singletons currently exist.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsKontr : MonoBehaviour {
	public static UnityAdsKontr instance;
	[SerializeField] string gameID = "YOUR_IOS_GAME_ID";
	string gameIdAndroid = "YOUR_ANDROID_GAME_ID";

	void Awake () {
		// The Android ID replaces the serialized value before the singleton check.
		gameID=gameIdAndroid;

		
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (gameObject);
		} else {
			// Later copies are destroyed, so instance stays the first one.
			Destroy (gameObject);
		}
		
	}

	public void Initialize(){
	}

	public void ShowAds(){

	}
	public void ShowAdsNormalne(){
	
	
	
	}


	void AdCallbackhandler (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Failed:
			Debug.Log("I swear this has never happened to me before");
			break;
		case ShowResult.Skipped:
			Debug.Log("Ad skipped. Son, I am dissapointed in you");
			break;
		case ShowResult.Finished:
			Debug.Log("Ad Finished. Rewarding player...");
			
			// Each listener is null-checked, since only some of these singletons exist in a given
			// scene.
			Reklamy.TimeOdRekamy=0;
			if(BtnClosZaMKasy.instance!=null){
				BtnClosZaMKasy.instance.OnClick();
			}
			if(Revive.instance!=null){
				Revive.instance.Odradzaaaj();

			}
			if(WinZaMaloK.instance!=null){
				WinZaMaloK.instance.TotalCoinsLab.text=Org.instance.TotalCoins+"";

			}
			if(IntManager.instance!=null){
				IntManager.instance.UpdateTotalCoin();				
			}
	
			if(BtnWatchAds.instance!=null){
				
				BtnWatchAds.instance.CalyButton.SetActive(false);
			}
			break;
		default:
			break;
		}
	}
}
