/*
 * Awake shows Etykieta until the saved bylFacebook flag is true; a click calls Reklamy.loadAd(3).
 */
using UnityEngine;
using System.Collections;

public class btnFacebook : MonoBehaviour {
	public int Nagroda=500;
	bool bylFacebook;
	public GameObject Etykieta;

	void Awake () {
		bylFacebook=Load.LoadBool("bylFacebook");
	    if(!bylFacebook)
	    {
	    	Etykieta.gameObject.SetActive(true);
	    }
	    else
	    {
	    		Etykieta.gameObject.SetActive(false);
	    }
	}

	public void OnClick () {
		Reklamy.loadAd(3);
	}
	/// <summary>
	/// After one second, grants Nagroda once: sets and saves the flag, saves the new coin total,
	/// refreshes the coin display and hides Etykieta.
	/// </summary>
	IEnumerator NagrodaE() {
	yield return new WaitForSeconds (1f);
	   if(!bylFacebook)
	    {
	    	bylFacebook=true;
	    	Save.SaveBool("bylFacebook",true);
	    	Org.instance.TotalCoins+=Nagroda;
	    	Save.SaveInt("TotalCoins",Org.instance.TotalCoins);
	    	IntManager.instance.UpdateTotalCoin();
	    	Etykieta.gameObject.SetActive(false);
	    }
	}

}
