using UnityEngine;

public class btnOtherGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Opens the studio site in an Android web view.
	/// </summary>
	void OnClick () {

		Prime31.EtceteraAndroid.showWebView("http://www.studio.example");
	
	}
}
