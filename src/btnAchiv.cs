/*
 * On click, shows Play Games achievements, doing nothing unless signed in.
 */
using UnityEngine;
using Prime31;

public class btnAchiv : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	
	void OnClick () {

		if(PlayGameServices.isSignedIn())
		{
			PlayGameServices.showAchievements();
		}
	
	}
}
