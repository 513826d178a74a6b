/*
 * On each enable, launches the body upward with random sideways drift and spin, and despawns it
 * two seconds later.
 */
using UnityEngine;
using System;

public class Uska : MonoBehaviour 
{
	public Rigidbody2D Rig;

	void OnEnable () 
	{
		Rig.velocity = new Vector2(UnityEngine.Random.Range(-1.55f, 1.55f), UnityEngine.Random.Range(10, 12 ));
		Rig.angularVelocity = UnityEngine.Random.Range ( 50, 500 );
        PathologicalGames.PoolManager.Pools["Baza"].Despawn(transform, 2);
    }
	// Update is called once per frame
	void Update () 
	{
	
	}
}
