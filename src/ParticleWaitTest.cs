using System.Collections;
using UnityEngine;
using PathologicalGames;

public class ParticleWaitTest : MonoBehaviour {
	public string particlesPoolName;
	public ParticleSystem particleSystemPrefab;
	public float spawnInterval = 0.25f;
	
	IEnumerator Start () {
		
		// Cache some references to our stuff
		SpawnPool pool = PoolManager.Pools[particlesPoolName];
		// The local copy shadows the field for the rest of the coroutine.
		ParticleSystem particleSystemPrefab = this.particleSystemPrefab;
		Vector3 spawnPos = this.particleSystemPrefab.transform.position;
		Quaternion spawnRot = this.particleSystemPrefab.transform.rotation;
		
		// Cache references to our ParticleSystems
		ParticleSystem activeClone;
		ParticleSystem fadeClone;
		
		// Infinite loop to spawn our ParticleSystems.
		while (true) {
			
			// Wait and spawn our ParticleSystem
			yield return new WaitForSeconds(spawnInterval);
			// IsAlive(true) also counts child systems. Polling every 3 seconds means the next
			// spawn can come up to 3 seconds after the system dies.
			activeClone = pool.Spawn(particleSystemPrefab, spawnPos, spawnRot);
			
			// Wait until our ParticleSystem has died before spawning another.
			while (activeClone.IsAlive(true)) {
				yield return new WaitForSeconds(3);
			}
			fadeClone = pool.Spawn(particleSystemPrefab, spawnPos, spawnRot);
			
			// Despawn our cloned prefab after 2 seconds
			pool.Despawn(fadeClone.transform, 2);
			yield return new WaitForSeconds(2);
			pool.Spawn(particleSystemPrefab, spawnPos, spawnRot);
		}
			
	}
}
