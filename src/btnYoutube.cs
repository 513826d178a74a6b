/*
 * On click, opens a web view and starts NagrodaE; Awake clears bylYoutube and shows Etykieta.
 */
using UnityEngine;
using System.Collections;

public class btnYoutube : MonoBehaviour {
	public int Nagroda=500;
	
	bool bylYoutube;
	public GameObject Etykieta;

	void Awake () {
		bylYoutube=false;
	    if(!bylYoutube)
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
		Prime31.EtceteraAndroid.showWebView("https://www.youtube.com/user/studiogames");
	}
	/// <summary>
	/// One second later, if not yet rewarded on this instance, sets and saves bylYoutube, adds
	/// Nagroda to TotalCoins and saves it, refreshes the display and hides Etykieta. Later clicks
	/// add nothing.
	/// </summary>
	IEnumerator NagrodaE() {
	yield return new WaitForSeconds (1f);
	   if(!bylYoutube)
	    {
	    	bylYoutube=true;
	    	Save.SaveBool("bylYoutube",true);
	    	Org.instance.TotalCoins+=Nagroda;
	    	Save.SaveInt("TotalCoins",Org.instance.TotalCoins);
	    	IntManager.instance.UpdateTotalCoin();
	    	Etykieta.gameObject.SetActive(false);
	    }
	}

}
