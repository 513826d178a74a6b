/*
 * On click, when Reklamy has an instance, calls loadAd(2) and hides this button.
 */
using UnityEngine;

public class btnAdmoRew : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnClick () {

		if(Reklamy.instance!=null)
		{
			Reklamy.loadAd(2);
			this.gameObject.SetActive(false);
		}
	
	}
}
