/*
 * Launches a pooled grenade up and back when enabled; touching layer 17, 23 or 28 stops it, spawns
 * BombaFire there and returns it to pool "P".
 */
using UnityEngine;

public class GranatWrog : MonoBehaviour {
	public Rigidbody2D Rig;

	void OnEnable()
	{
		Vector3 localVelocity = transform.TransformDirection( new Vector3(1, 0, 0));
		// The push is opposite to the object's right direction: unrotated, that direction is
		// (1,0,0), so the force is (-200, 100), which is left and up.
		Rig.AddForce(new Vector2(-localVelocity.x * 200, 100));
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(gameObject.activeSelf && other != null)
		{
			if(other.gameObject.layer == 17 || other.gameObject.layer == 23 || other.gameObject.layer == 28)
			{
				Rig.velocity = Vector2.zero;
				PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.BombaFire, transform.position, Quaternion.identity);
				PathologicalGames.PoolManager.Pools["P"].Despawn(transform);
			}
		}
	}
}
