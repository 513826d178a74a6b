/*
 * Runs a pooled grenade that explodes one second after being enabled, or sooner when it strikes
 * layer 22 or 13 during a 0.3 s bounce window. The explosion spawns Bomba and a smoke puff, shakes
 * the camera, plays a sound and returns the grenade to pool "Baza".
 */
using UnityEngine;
using System.Collections;

public class Granat_Ludek : MonoBehaviour {
	bool Poczka;

	void OnEnable()
	{
		// A bounce window cut short by the last despawn must not carry over to the reused grenade.
		Poczka = false;
		StartCoroutine (StartE ());
		AudioManager.instance.Audio1S(Master.instance.Audio_Ricoshet2, Random.Range (0.89f, 1.32f));
	}

	IEnumerator StartE(){
		yield return new WaitForSeconds (1f);
		Explo ();
	}

	void OnCollisionEnter2D(Collision2D other)
	{
		// A collision outside a window opens a new 0.3 s window and plays the metal clink. Only a
		// hit on layer 22 or 13 inside that window explodes early.
		if(Poczka == false)
		{
			StartCoroutine(Poczekaj());
			AudioManager.instance.Audio1S(Master.instance.Audio_Metal, Random.Range(0.89f, 1.32f));
		} else {
			if(other.gameObject.layer == 22 || other.gameObject.layer == 13)
			{
				Explo();
			}
		}
	}

	IEnumerator Poczekaj()
	{
		Poczka = true;
		yield return new WaitForSeconds (0.3f);
		Poczka = false;
	}

	void Explo()
	{
		PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.Bomba, transform.position, Quaternion.identity);
		PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff, transform.position, Quaternion.identity);
		CameraT.instance.Shake (0.8f, 0.9f);
		AudioManager.instance.Audio4S (Master.instance.Audio_Explo, Random.Range (0.89f, 1.32f));
		PathologicalGames.PoolManager.Pools["Baza"].Despawn(transform);
	}
	
}
