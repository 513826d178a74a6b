/*
 * When enabled, maps its world position through the world camera's viewport into the UI camera's
 * space, flattens z to 0, and spawns Coin there from the "UI" pool.
 */
using PathologicalGames;
using UnityEngine;

public class CoinParticle : MonoBehaviour
{
    public int ile;
    public Transform Coin;

    void OnEnable()
    {
        Vector3 pos = Master.instance.WorldCam.WorldToViewportPoint(transform.position);
        pos = Master.instance.UICAm.ViewportToWorldPoint(pos);
        Vector3 pos2 = new Vector3(pos.x, pos.y, 0);

        LewelSpawn.instance.KasaDoPrzekaz = 1;
        PoolManager.Pools["UI"].Spawn(Coin, pos2, Quaternion.identity);

    }

}
