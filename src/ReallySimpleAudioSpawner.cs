/*
 * Spawns the prefab from the SpawnPool on this GameObject every spawnInterval seconds, without
 * end. Each clone gets a random pitch from 0.7 to 1.4.
 */
using System.Collections;
using UnityEngine;
using PathologicalGames;

public class ReallySimpleAudioSpawner : MonoBehaviour
{
	public AudioSource prefab;
	public float spawnInterval = 2f;
	
	SpawnPool pool;
	void Start () {
		pool = GetComponent<SpawnPool>();
		StartCoroutine(Spawner());
	}


	IEnumerator Spawner()
	{
		while(true)
		{
			AudioSource cloned = pool.Spawn(prefab, transform.position, transform.rotation);
			cloned.pitch = Random.Range(0.7f, 1.4f);
			yield return new WaitForSeconds(spawnInterval);
		}
	}
}
