/*
 * On a layer-22 object entering, calls Pizgniety then Gin on its Wrog and plays a blood sound,
 * then deactivates itself even without a Wrog; zabija blocks repeats from the same object.
 */
using UnityEngine;

public class impaktEnemy : MonoBehaviour
{
	public GameObject zabija;
	Wrog WrogSkr;
	void Start ()
	{
		zabija = null;
	}

	void OnTriggerEnter2D (Collider2D other)
	{

		if (other != null) {
			if (other.gameObject.layer == 22) {
				if (zabija != other.gameObject || zabija == null) {
					zabija = other.gameObject;
					WrogSkr	 = other.GetComponent<Wrog>();
					if (WrogSkr  != null) {
						WrogSkr.Pizgniety();
						WrogSkr.Gin ();
						AudioManager.instance.Audio1S(Master.instance.Audio_BloodHit, Random.Range(0.85f, 1.32f));	
					}

					gameObject.SetActive (false);

				}
			}
		}
	}

	void OnDespawned(){
		WrogSkr = null;
	}
}
