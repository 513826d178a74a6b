/*
 * On click, opens a web view and starts NagrodaE; Awake clears bylTwiter and shows Etykieta.
 */
using UnityEngine;
using System.Collections;

public class btnTwitter : MonoBehaviour {
		public int Nagroda=500;
	
	bool bylTwiter;
	public GameObject Etykieta;

	void Awake () {
		bylTwiter=false;
	    if(!bylTwiter)
	    {
	    	Etykieta.gameObject.SetActive(true);
	    }
	    else
	    {
	    		Etykieta.gameObject.SetActive(false);
	    }
	}

	void OnClick () {
		StartCoroutine(NagrodaE());
		Prime31.EtceteraAndroid.showWebView("https://twitter.com/studio_games");
	}
	/// <summary>
	/// One second later, if not yet rewarded on this instance, sets and saves bylTwiter, adds
	/// Nagroda to TotalCoins and saves it, refreshes the display and hides Etykieta. Later clicks
	/// add nothing.
	/// </summary>
	IEnumerator NagrodaE() {
	yield return new WaitForSeconds (1f);
	   if(!bylTwiter)
	    {
	    	bylTwiter=true;
	    	Save.SaveBool("bylTwiter",true);
	    	Org.instance.TotalCoins+=Nagroda;
	    	Save.SaveInt("TotalCoins",Org.instance.TotalCoins);
	    	IntManager.instance.UpdateTotalCoin();
	    	Etykieta.gameObject.SetActive(false);
	    }
	}

}
