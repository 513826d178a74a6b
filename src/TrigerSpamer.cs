/*
 * When an object on layer 14 enters the 2D trigger, spawns one random ToCoSpamowac entry from pool
 * "L" at Target and records it in SkrHome.Zespamowane. It then deactivates itself, so it fires
 * once until re-enabled.
 */
using UnityEngine;

public class TrigerSpamer : MonoBehaviour {

    public Transform Target;
    public Transform[] ToCoSpamowac;
    public Home SkrHome;

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other != null)
        {
            if(other.gameObject.layer == 14)
            {
                Transform Co = PathologicalGames.PoolManager.Pools["L"].Spawn(ToCoSpamowac[UnityEngine.Random.Range(0, ToCoSpamowac.Length)], Target.position, Quaternion.identity);
                SkrHome.Zespamowane.Add(Co);
                this.gameObject.SetActive(false);
            }
        }
    }

}
