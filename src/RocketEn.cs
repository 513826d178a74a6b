/*
 * Moves a pooled enemy rocket forward in a sine wobble until it hits the vehicle layer. OnSpawned
 * resets its state and schedules a despawn from the "Baza" pool after 5 s. Update computes the
 * heading and FixedUpdate applies it as velocity. Layers 24 and 17 are shattered on contact. The
 * first vehicle contact stops the rocket, hides it, costs 2 Life and plays the explosion.
 */
using UnityEngine;
using PathologicalGames;

public class RocketEn : MonoBehaviour
{
    public Rigidbody2D Rig;
    public Transform trans;
    public float speed;
    float TempSpeed;

    public Transform Rakieta;
    public ParticleSystem Part;

    public Transform SprajtObiekt;
    void Awake()
    {
        Rig = GetComponent<Rigidbody2D>();
        trans = transform;
    }

    void OnSpawned()
    {
        // TempSpeed is the live speed, and it is set to 0 on impact. Copying it from speed on each
        // spawn makes reused rockets fly again.
        TempSpeed = speed;
        PoolManager.Pools["Baza"].Despawn(trans, 5);
        Part.GetComponent<ParticleSystem>().enableEmission = true;
        Kol.enabled = true;
        zabita = false;
        SprajtObiekt.gameObject.SetActive(true);
    }

    float y;
    Vector3 fwd;
    bool zabita;
    public BoxCollider2D Kol;
    void Update()
    {
        if(TempSpeed > 0)
        {
            y = Mathf.Sin(Time.time * 20);
            // The sine lies between -1 and 1, so the local heading (1, y/10) swings by at most 0.1
            // sideways per unit forward.
            fwd = trans.TransformDirection(new Vector3(1, y / 10, 0));
            // The sprite is tilted by the vertical velocity times 10 degrees.
            Rakieta.localEulerAngles = new Vector3(Rakieta.localEulerAngles.x, Rakieta.localEulerAngles.y, Rig.velocity.y * 10);
        }
    }

    void FixedUpdate()
    {
        // This reuses the fwd value from the last Update. Once TempSpeed is 0, the rocket is held
        // still.
        Rig.velocity = new Vector2(fwd.x, fwd.y) * TempSpeed;

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other != null)
        {
            if (other.gameObject.layer == 24 || other.gameObject.layer == 17)
            {
                Master.instance.SpamujSkr(other.transform.position);
                other.gameObject.SetActive(false);
                AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1], Master.instance.Audio_Odlamki[2], 1, 1);
            }
            else if (other.gameObject.layer == 14 && zabita == false)
            {
                zabita = true;
                Kol.enabled = false;
                TempSpeed = 0;
                Part.GetComponent<ParticleSystem>().enableEmission = false;
                Master.instance.Life -= 2;
                SprajtObiekt.gameObject.SetActive(false);
                AudioManager.instance.Audio4S(Master.instance.Audio_Explo, Random.Range(0.89f, 1.23f));
                PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba, trans.position, Quaternion.identity);
            }
        }
    }
}
