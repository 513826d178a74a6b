/*
 * Spawns the particle prefab from the pool named poolName at this transform, once at Start and
 * then every spawnInterval seconds. It looks the pool up by name on every pass.
 */
using System.Collections;
using UnityEngine;
using PathologicalGames;

public class ReallySimpleParticleSpawner : MonoBehaviour {
	public string poolName;
	public ParticleSystem prefab;
	public float spawnInterval = 1f;
	
	void Start () {
		StartCoroutine(ParticleSpawner());
	}
	
	IEnumerator ParticleSpawner()
	{
		while(true)
		{
			PoolManager.Pools[poolName].Spawn(prefab, transform.position, transform.rotation);
			yield return new WaitForSeconds(spawnInterval);
		}
	}
}
