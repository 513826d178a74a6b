/*
 * Registers RunMe on Awake to run for the pool named Audio, logging that pool's name.
 */
using UnityEngine;
using PathologicalGames;

public class OnCreatedDelegateExample : MonoBehaviour {

	void Awake () {
		PoolManager.Pools.AddOnCreatedDelegate("Audio", RunMe);
	}
	
	public void RunMe(SpawnPool pool) {
		Debug.Log("Delegate ran for pool " + pool.poolName);
	}
}
