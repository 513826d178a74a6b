/*
 * Runs when a pool spawns this object. It spawns a random prisoner from the "Baza" pool at
 * SpamWiez and a random furniture piece at the SpamMebel position.
 */
using UnityEngine;
using System.Collections;

public class WiezienSpam : MonoBehaviour {

	public Transform SpamWiez;
	public Transform SpamMebel;
	private Vector3 mebPoz;
    


	// Use this for initialization
	void Start () {
	
	}

	void OnSpawned(){
        Transform wiezien = PathologicalGames.PoolManager.Pools["Baza"].Spawn(LewelSpawn.instance.Wiezniowie[Random.Range(0, LewelSpawn.instance.Wiezniowie.Length)], SpamWiez.position, Quaternion.identity);
		// The integer Random.Range gives a tilt of -90 to 89 degrees.
		wiezien.localEulerAngles = new Vector3(wiezien.localEulerAngles.x, wiezien.localEulerAngles.y, Random.Range(-90, 90));
		mebPoz = SpamMebel.position;
		StartCoroutine(SpamujMeble());
	}

	IEnumerator SpamujMeble(){

		Transform mebel = PathologicalGames.PoolManager.Pools["Baza"].Spawn(LewelSpawn.instance.MebleWiezien[Random.Range(0, LewelSpawn.instance.MebleWiezien.Length)], SpamMebel.position, Quaternion.identity);
		// mebPoz is stored in OnSpawned before the coroutine starts.
		mebel.position = mebPoz;
		yield return null;
	}
}
