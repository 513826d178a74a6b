/*
 * Only logs a fixed debug message when clicked; nothing else happens.
 */
using UnityEngine;

public class btnReklama : MonoBehaviour {

	
	void OnClick () {
	
		Debug.Log ("222222222222222");
	
	}
}
