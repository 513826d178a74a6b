/*
 * Debris that, each time it is spawned, gets a random velocity and spin and then despawns itself
 * to pool "P" after six seconds.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class Skrawki : MonoBehaviour
{
    void Start()
    {
    }

    void OnSpawned()
    {
        // Integer Random.Range excludes the maximum, so each axis gets -14 to 13.
        GetComponent<Rigidbody2D>().velocity = new Vector2(UnityEngine.Random.Range(-14, 14), UnityEngine.Random.Range(-14, 14));
        GetComponent<Rigidbody2D>().angularVelocity = UnityEngine.Random.Range(-234, 234);
        StartCoroutine(Despawn());
    }

    IEnumerator Despawn()
    {
        yield return new WaitForSeconds(6f);
        PoolManager.Pools["P"].Despawn(transform);
    }
}
