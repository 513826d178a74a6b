/*
 * On touching layer 21, reports a hit to CarControler and then deactivates itself.
 */
using UnityEngine;

public class HitCarTriger : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other)
	{
		//Uderzony Uderza w przeszkodę PrzedAkcja
		if (other != null && other.gameObject.layer == 21) {
			CarControler.instance.HitniecieItmem();
			gameObject.SetActive(false);
				}
		}
}
