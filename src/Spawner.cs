/*
 * Spawns a random enemy prefab here every spawnTime seconds, starting after spawnDelay, and plays
 * every child particle system with each spawn.
 */
using UnityEngine;

public class Spawner : MonoBehaviour 
{

	public float spawnTime = 5f;
	public float spawnDelay = 3f;
	public GameObject[] enemies;


	void Start () 
	{				
		InvokeRepeating("Spawn", spawnDelay, spawnTime);	
	}


	void Spawn ()
	{
		// The integer overload excludes the maximum, so every index is valid.
		int enemyIndex = Random.Range(0, enemies.Length);
        Instantiate(enemies[enemyIndex], transform.position, transform.rotation);

		foreach(ParticleSystem particle in GetComponentsInChildren<ParticleSystem>())
		{
			particle.Play();
		}


	}

}
