/*
 * Flies a pooled player rocket along its local up axis at speed and returns it to the "P" pool 2 s
 * after spawning. Layer 17 and layer 23 objects it touches are shattered. On the first vehicle
 * contact it waits for the next physics step, then despawns. It then shakes the camera, pushes the
 * vehicle away from the rocket, costs 1 Life and spawns an explosion.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class rocket : MonoBehaviour
{
    /// <summary>
    /// Start does not assign trans, so it must already be set when the object is spawned.
    /// </summary>
    public Transform trans;
    public float speed = 10;

    public bool koniec;

    void Start()
    {
    }

    void OnSpawned()
    {
        StartCoroutine(Poczkaj());
        // Pooled rockets are reused, so the hit flag is cleared on every spawn.
        koniec = false;
    }
    IEnumerator Poczkaj()
    {
        yield return new WaitForSeconds(2);
        PoolManager.Pools["P"].Despawn(trans);
    }

    void Update()
    {
        // Translate moves in local space by default, so the rocket travels along its own rotated y
        // axis.
        trans.Translate(0, speed * Time.deltaTime, 0);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other != null && other.gameObject.layer == 17)
        {
            other.gameObject.SetActive(false);
            Master.instance.SpamujSkr(other.transform.position);
            AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1], Master.instance.Audio_Odlamki[2], 1, 1);
        }
        else if (other != null && other.gameObject.layer == 23)
        {
            Master.instance.SpamujSkr(other.transform.position);
            other.gameObject.SetActive(false);
            AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1], Master.instance.Audio_Odlamki[2], 1, 1);
        }
        else if (other != null && other.gameObject.layer == 14 && koniec == false)
        {
            koniec = true;
            StartCoroutine(CzekajDoFix());
        }
    }

    IEnumerator CzekajDoFix()
    {
        yield return new WaitForFixedUpdate();
        PoolManager.Pools["P"].Despawn(trans);

        // This points from the rocket to the vehicle. With force 2500 along it, the vehicle is
        // shoved away from the blast point.
        Vector2 direction = new Vector2(CarControler.instance.trans.position.x, CarControler.instance.trans.position.y) - new Vector2(trans.position.x, trans.position.y);
        direction = direction.normalized;
        CameraT.instance.Shake(0.4f, 0.8f);
        CarControler.instance.Rig.AddForce(direction * 2500);

        AudioManager.instance.Audio4S(Master.instance.Audio_Explo, Random.Range(0.89f, 1.23f));
        Master.instance.Life -= 1;
        PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba, trans.position, Quaternion.identity);
    }
}
