/*
 * Each time a pool spawns this object, schedules its return to the pool named NazwaPolli after
 * Czas seconds (ten by default).
 */
using UnityEngine;
using PathologicalGames;

public class DespawnujPoCzasie : MonoBehaviour {

	public float Czas=10f;
	public string NazwaPolli="P";

	// Use this for initialization
	void Start () {
	
	}

	void OnSpawned () {
		PoolManager.Pools[NazwaPolli].Despawn( transform,Czas);
	}
}
