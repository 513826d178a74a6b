/*
 * Forwards each click to Master.instance.isFire and holds no state of its own.
 */
using UnityEngine;

public class ButonFire : MonoBehaviour {
	
	void OnClick () {
	
		Master.instance.isFire();
	}
}
