/*
 * A pooled effect that flies toward IntManager's CoinPoz position while growing. OnSpawned resets
 * its scale to zero and picks a random start Y. The coroutine shows the trail from 0.1 s to 0.3 s
 * and then despawns to pool "M". Meanwhile Update damps Y and scale and slerps the position on a
 * fixed z of -5.
 */
using UnityEngine;
using System.Collections;

public class trailSetup : MonoBehaviour {
    public TrailRenderer Trail;
    public Vector3 Poz;
    public Transform trans;

    private Transform Cel;
    private float X;
    private float Y;
    private float skala;
    private float vel1;
    private float vel2;
    private float time;

    private float Odl;

	// Use this for initialization
	void Start () {
        Trail.sortingLayerName = "Foreground";
        Trail.sortingOrder = 1;
        // Poz is captured once in Start, so later moves of CoinPoz are not followed.
        Poz = IntManager.instance.CoinPoz.position;

	}
    void OnSpawned()
    {
        trans.localScale = Vector3.zero;
        print("ddd");
        Y = 0;
        Y = UnityEngine.Random.Range(1.23F, -1.23F);
        time = 0.19F;
        skala = 0;
        StartCoroutine(czasTwania());
    }

    IEnumerator czasTwania()
    {
        yield return new WaitForSeconds(0.1F);
        Trail.enabled = true;
        yield return new WaitForSeconds(0.2F);
        Trail.enabled = false;
        PathologicalGames.PoolManager.Pools["M"].Despawn(trans);

    }
	
	// Update is called once per frame
	void Update () {
        Y = Mathf.SmoothDamp(Y, Poz.y, ref vel1, time);
        skala = Mathf.SmoothDamp(skala, 0.85F, ref vel2, 0.01F);
        trans.localScale = new Vector3(skala, skala, skala);
        // The slerp factor is 12 * deltaTime, e.g. about 0.2 of the remaining way per frame at 60
        // fps.
        trans.position = Vector3.Slerp(new Vector3(trans.position.x, trans.position.y, -5), new Vector3(Poz.x, Y, -5), 12*Time.deltaTime);
	}

    void OnDespanwed()
    {
    }
}
