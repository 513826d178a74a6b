/*
 * On click, calls Reklamy.loadAd(1) and hides this button's own GameObject; Start publishes it as
 * the static instance.
 */
using UnityEngine;

public class BtnWatchAds : MonoBehaviour {
	public GameObject CalyButton;
		public static BtnWatchAds instance;
	// Use this for initialization
	void Start () {
		instance=this;
	}
	
	void OnClick () {
	
Reklamy.loadAd(1);
		this.gameObject.SetActive(false);
	
	}
}
