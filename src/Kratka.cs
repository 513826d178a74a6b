/*
 * When a collider on layer 14 hits this object, it plays Audio_Crash and spawns gray
 * PartikleOdlamki. It then deactivates itself and spawns Master.Wiezien from pool P at the same
 * position.
 */
using System;
using UnityEngine;
using Random = System.Random;
using PathologicalGames;
using UnityEngine.Advertisements;


public class Kratka : MonoBehaviour {
	public int liczbaKol ;

	void Start () {
	
	}


	void Update () {
	
	}
	void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.layer == 14)
		{
			Spamujwieznia();
		}
	}

	void Spamujwieznia()
	{
	    AudioManager.instance.Audio3S(Master.instance.Audio_Crash, UnityEngine.Random.Range(0.89f, 1.24f), 1f);
		// KolorSkrawkow is set just before PartikleOdlamki is spawned, the same order KorpusBoss
		// uses.
		Master.instance.KolorSkrawkow = Color.gray;
		PoolManager.Pools ["P"].Spawn (Master.instance.PartikleOdlamki, transform.position, Quaternion.identity);
		gameObject.SetActive (false);
		PoolManager.Pools ["P"].Spawn (Master.instance.Wiezien, transform.position, Quaternion.identity);
	}
}
