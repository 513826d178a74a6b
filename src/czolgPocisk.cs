/*
 * Moves a projectile with one impulse when enabled, keeps it facing its travel direction, and
 * explodes it on its first collision.
 */
using UnityEngine;
using PathologicalGames;

public class czolgPocisk : MonoBehaviour {
    public float Force = 200f;

    void OnEnable()
    {
        GetComponent<Rigidbody2D>().AddRelativeForce(new Vector2(Force,0), ForceMode2D.Impulse);
    }

    void FixedUpdate()
    {
        // Aims the forward axis at a point one velocity step ahead, built from the 2D velocity
        // with z kept at 0.
        transform.LookAt(transform.position + new Vector3(GetComponent<Rigidbody2D>().velocity.x, GetComponent<Rigidbody2D>().velocity.y, 0));
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        AudioManager.instance.Audio4S(Master.instance.Audio_Explo, UnityEngine.Random.Range(0.89f, 1.23f));

        // Spawns the bomb and two particle effects at the impact point from pool "P".
        PoolManager.Pools["P"].Spawn(Master.instance.Bomba, transform.position, Quaternion.identity);

        PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba, transform.position, Quaternion.identity);
        PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki, transform.position, Quaternion.identity);

        // Once deactivated, the object gets a fresh impulse from OnEnable each time it is
        // re-enabled.
        gameObject.SetActive(false);
    }

}
