/*
 * Gives a breakable robot part its health and death. LifeTemp is refilled from Life on every
 * enable. Trigger hits from layer 9 and hard collisions subtract health through Damage. When
 * LifeTemp reaches zero, Zabij swaps to the broken sprite, plays effects through Master and the
 * "P" pool, hides the part, throws scrap away from the player and slows TlowSkr. Glowa marks a
 * tougher part: it takes less damage from every source and ignores plain rigidbody impacts.
 */
using UnityEngine;
using PathologicalGames;

public class RoboCzujki : MonoBehaviour
{
    public GameObject SpriteCaly;
    public GameObject SpriteRozw;
    public float LifeTemp;

    public float Life = 100;
    public Transform Skrawki;

    public bool Glowa;

    public Tlow_Pajak TlowSkr;

    void OnEnable()
    {
        // Objects are reused by switching them on and off, so health and the unbroken sprite are
        // restored every time the object is enabled.
        LifeTemp = Life;
            if (SpriteRozw != null)
            {
                SpriteCaly.gameObject.SetActive(true);
                SpriteRozw.gameObject.SetActive(false);
            }
    }

    void OnSpawned()
    {
        gameObject.SetActive(true);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.layer == 9)
        {
            // With the default Life of 100, one layer 9 hit breaks a normal part. A Glowa part
            // needs ten hits.
            if(Glowa == false)
            {
                Damage(100);
            }else
            {
                Damage(10);
            }
        }
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.GetComponent<Rigidbody2D>() != null)
        {
            Vector2 vel = other.relativeVelocity;
            // Damage is the other body's mass times the impact speed. A mass 2 body at speed 25
            // deals 50. The early return skips the vehicle check below for this hit.
            if (vel.magnitude > 20 && Glowa == false)
            {
                AudioManager.instance.Audio2S(Master.instance.Audio_Metal, Random.Range(0.89f, 1.23f), 1);
                float masa = other.gameObject.GetComponent<Rigidbody2D>().mass;
                float magnitiudete = other.relativeVelocity.magnitude;
                Damage(masa * magnitiudete);
                return;
            }
        }

        // This uses the vehicle's stored OldVel, not the contact speed. For mass 1 at speed 12, a
        // normal part takes 1 × 24 = 24 and a Glowa part takes 1 × 6 = 6.
        if (other.gameObject.layer == 14 && CarControler.instance.OldVel.magnitude > 10f)
        {
            AudioManager.instance.Audio2S(Master.instance.Audio_MetalCrash1, Random.Range(0.89f, 1.23f), 1);
            float masa = other.gameObject.GetComponent<Rigidbody2D>().mass;
            float magnitiudete = CarControler.instance.OldVel.magnitude;
            if (Glowa == false)
            {
                Damage(masa * (magnitiudete*2));
            }else
            {
                Damage(masa * (magnitiudete/2));
            }
        }
        else if(other != null && other.gameObject.layer == 17){
        }
    }

    void Damage(float x)
    {
        LifeTemp -= x;
        // Any hit that takes health to zero or below breaks the part, and overshoot is ignored.
        if (LifeTemp <= 0)
        {
            Zabij();
        }
    }

    void Zabij()
    {
        if (SpriteRozw != null)
        {
            SpriteCaly.gameObject.SetActive(false);
            SpriteRozw.gameObject.SetActive(true);
        }
        Master.instance.KolorSkrawkow = Color.grey;
        AudioManager.instance.Audio3S(Master.instance.Audio_Break, 1, 1);
        PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki, transform.position, Quaternion.identity);
        PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba, transform.position, Quaternion.identity);
        Master.instance.SpamujSkrMetalu(transform.position, 2);

        // Deactivating does not end this call, so the scrap, bonus and slowdown below still run.
        gameObject.SetActive(false);

        if (Skrawki != null)
        {
            Transform skr = PoolManager.Pools["P"].Spawn(Skrawki, transform.position, Quaternion.identity);
            // This vector points from the scrap toward the player. Negating it below gives an
            // impulse of 20 pushing the scrap away from the player.
            Vector2 direction = new Vector2(Master.instance.Player.transform.position.x, Master.instance.Player.gameObject.transform.position.y) - new Vector2(skr.position.x, skr.position.y);
            direction = direction.normalized;
            skr.GetComponent<Rigidbody2D>().AddForce(-direction * 20, ForceMode2D.Impulse);
        }

        Master.instance.Bonus1Ff(10, new Vector3(transform.position.x - 0.5f, transform.position.y + 1f, transform.position.z));
        TlowSkr.ZmniejszPredkosc(1.5f);
    }
}
