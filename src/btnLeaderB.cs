using UnityEngine;
using Prime31;

/// <summary>
/// On click, shows Play Games leaderboards, doing nothing unless signed in.
/// </summary>
public class btnLeaderB : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	
	void OnClick () {

		if(PlayGameServices.isSignedIn())
		{
			PlayGameServices.showLeaderboards();
		}
	
	}
}
