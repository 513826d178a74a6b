using UnityEngine;

public class btnPauzaOff : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	

	/// <summary>
	/// Toggles pause through Master, then requests ad type 0.
	/// </summary>
	void OnClick () {
	
	
		Master.instance.Pauza();
		Reklamy.loadAd(0);
	}
}
