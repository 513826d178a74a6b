/*
 * On layer 14 contact, hides itself and opens the player's parachute.
 */
using UnityEngine;

public class otwSpadacz : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.layer==14){
			gameObject.SetActive(false);
			PlayerClass.instance.Spadochron();
		}
	}
}
