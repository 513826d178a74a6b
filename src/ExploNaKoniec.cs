/*
 * Plays an explosion with a camera shake and metal scraps at the object's position whenever the
 * pool despawns it.
 */
using UnityEngine;

public class ExploNaKoniec : MonoBehaviour {
	
	void Start () {
	
	}
	
	void OnDespawned () {
		
		CameraT.instance.Shake(0.7f,0.8f);
			
			AudioManager.instance.Audio4S(Master.instance.Audio_Explo,Random.Range(0.89f,1.23f));
		PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.Bomba, transform.position, Quaternion.identity);
		PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba, transform.position, Quaternion.identity);
			
			// Spawns 4 pieces of metal scrap at the same spot.
			Master.instance.SpamujSkrMetalu(transform.position,4);
	
	}

}
