/*
 * Drives a pooled projectile. On each spawn it reads the player's ammo type from LewelSpawn, sets
 * speed, Sila, MocOdrzutu and lifeTime for that type, shows only that type's visual, and starts a
 * countdown that turns it off. FixedUpdate keeps it moving along its local X axis. Trigger
 * contacts branch on the other collider's layer: layer 22 takes damage and horizontal knockback,
 * layers 13 and 26 go through BossKollider and despawn the projectile to pool P, and layers 23 and
 * 24 stop it. Types 5 and 7 keep going through up to five layer-22 hits.
 */
using System.Collections;
using PathologicalGames;
using UnityEngine;

public class Pocisk1 : MonoBehaviour
{
    /// <summary>
    /// Seconds until Odliczaj turns the projectile off; OnSpawned overwrites it for each ammo type.
    /// </summary>
    public float lifeTime = 2f;
    /// <summary>
    /// FixedUpdate multiplies the world direction of local +X by this to get the velocity.
    /// </summary>
    public float speed;
    /// <summary>
    /// Damage dealt per hit. For types 5 and 7 each hit lowers it by the enemy's LifeTemp, so it
    /// also tracks how much piercing power is left.
    /// </summary>
    public float Sila = 10f;
    public Rigidbody2D Rig;
    /// <summary>
    /// Ammo type copied from LewelSpawn at spawn; the switch has no default, so a value outside 0
    /// to 7 keeps the stats and visuals left from the previous spawn.
    /// </summary>
    public int RodzajAmmo;
    /// <summary>
    /// Scales the horizontal force pushed onto a hit body's Rigidbody2D.
    /// </summary>
    public int MocOdrzutu;
    /// <summary>
    /// One visual per ammo type, indexed by RodzajAmmo; OnSpawned touches indices 0 to 7, so it
    /// needs at least eight entries.
    /// </summary>
    public GameObject[] PociskiSPr;
    private Transform trans;
    /// <summary>
    /// Layer-22 hits made by a type 5 or 7 projectile since its spawn; reaching 5 turns it off.
    /// </summary>
    public int LiczbaKol;


    /// <summary>
    /// Runs on every spawn from the pool, so all per-shot state is reset here rather than in Awake.
    /// For example, type 2 gives speed 40, Sila 50, knockback 200 and a 0.9 second life.
    /// </summary>
    private void OnSpawned()
    {
        LiczbaKol = 0;
        RodzajAmmo = LewelSpawn.instance.RodzajAmmoPlayer;
        switch (RodzajAmmo)
        {
            case 0:
                speed = 15f;
                Sila = 5f;
                MocOdrzutu = 0;
                lifeTime = 0.9f;
                PociskiSPr[0].SetActive(true);
                PociskiSPr[1].SetActive(false);
                PociskiSPr[2].SetActive(false);
                PociskiSPr[3].SetActive(false);
                PociskiSPr[4].SetActive(false);
                PociskiSPr[5].SetActive(false);
                PociskiSPr[6].SetActive(false);
                PociskiSPr[7].SetActive(false);
                break;
            case 1:
                speed = 20f;
                Sila = 10f;
                MocOdrzutu = 100;
                lifeTime = 0.9f;
                PociskiSPr[0].SetActive(false);
                PociskiSPr[1].SetActive(true);
                PociskiSPr[2].SetActive(false);
                PociskiSPr[3].SetActive(false);
                PociskiSPr[4].SetActive(false);
                PociskiSPr[5].SetActive(false);
                PociskiSPr[6].SetActive(false);
                PociskiSPr[7].SetActive(false);
                break;
            case 2:
                speed = 40f;
                Sila = 50f;
                MocOdrzutu = 200;
                lifeTime = 0.9f;
                PociskiSPr[0].SetActive(false);
                PociskiSPr[1].SetActive(false);
                PociskiSPr[2].SetActive(true);
                PociskiSPr[3].SetActive(false);
                PociskiSPr[4].SetActive(false);
                PociskiSPr[5].SetActive(false);
                PociskiSPr[6].SetActive(false);
                PociskiSPr[7].SetActive(false);
                break;
            case 3:
                speed = 40f;
                Sila = 100f;
                MocOdrzutu = 400;
                lifeTime = 0.9f;
                PociskiSPr[0].SetActive(false);
                PociskiSPr[1].SetActive(false);
                PociskiSPr[2].SetActive(false);
                PociskiSPr[3].SetActive(true);
                PociskiSPr[4].SetActive(false);
                PociskiSPr[5].SetActive(false);
                PociskiSPr[6].SetActive(false);
                PociskiSPr[7].SetActive(false);
                break;
            case 4:
                speed = 40f;
                Sila = 50f;
                MocOdrzutu = 100;
                lifeTime = 1f;
                PociskiSPr[0].SetActive(false);
                PociskiSPr[1].SetActive(false);
                PociskiSPr[2].SetActive(false);
                PociskiSPr[3].SetActive(false);
                PociskiSPr[4].SetActive(true);
                PociskiSPr[5].SetActive(false);
                PociskiSPr[6].SetActive(false);
                PociskiSPr[7].SetActive(false);
                break;
            case 5:
                speed = 40f;
                Sila = 200f;
                MocOdrzutu = 0;
                lifeTime = 1f;
                PociskiSPr[0].SetActive(false);
                PociskiSPr[1].SetActive(false);
                PociskiSPr[2].SetActive(false);
                PociskiSPr[3].SetActive(false);
                PociskiSPr[4].SetActive(false);
                PociskiSPr[5].SetActive(true);
                PociskiSPr[6].SetActive(false);
                PociskiSPr[7].SetActive(false);
                break;
            case 6:
                speed = 40f;
                Sila = 100f;
                MocOdrzutu = 300;
                lifeTime = 0.9f;
                PociskiSPr[0].SetActive(false);
                PociskiSPr[1].SetActive(false);
                PociskiSPr[2].SetActive(false);
                PociskiSPr[3].SetActive(false);
                PociskiSPr[4].SetActive(false);
                PociskiSPr[5].SetActive(false);
                PociskiSPr[6].SetActive(true);
                PociskiSPr[7].SetActive(false);
                break;
            case 7:
                // Type 7 resets the StoreManager DOOMSDAY counter to 0 here; each enemy hit later
                // sets it to the current hit count.
                StoreManager.instance.DOOMSDAY = 0;
                speed = 40f;
                Sila = 1000f;
                MocOdrzutu = 500;
                lifeTime = 1f;
                PociskiSPr[0].SetActive(false);
                PociskiSPr[1].SetActive(false);
                PociskiSPr[2].SetActive(false);
                PociskiSPr[3].SetActive(false);
                PociskiSPr[4].SetActive(false);
                PociskiSPr[5].SetActive(false);
                PociskiSPr[6].SetActive(false);
                PociskiSPr[7].SetActive(true);
                break;
        }
        // Starts a new countdown for this spawn using the lifeTime just chosen.
        StartCoroutine(Odliczaj());
    }

    /// <summary>
    /// Turns the object off after lifeTime rather than despawning it. Unity stops coroutines on a
    /// deactivated GameObject, so an earlier hit that deactivates it also ends this wait.
    /// </summary>
    private IEnumerator Odliczaj()
    {
        yield return new WaitForSeconds(lifeTime);
        gameObject.SetActive(false);
    }

    private void Awake()
    {
        // Caches the transform for the position reads in OnTriggerEnter2D.
        trans = transform;
    }

    private void FixedUpdate()
    {
        // Converts local +X to world space, so the shot flies the way it is rotated. Rotated 90
        // degrees about Z gives (0,1) and a velocity of (0, speed). Velocity is set, not added, so
        // the speed stays constant.
        var rot = transform.TransformDirection(new Vector3(1, 0f, 0f));
        Rig.velocity = new Vector2(rot.x, rot.y)*speed;
    }


    private void OnTriggerEnter2D(Collider2D other)
    {
        // Skips the contact if an earlier hit has already turned this projectile off.
        if (other != null && gameObject.activeSelf)
        {
            // Layer 17 stops the projectile with no damage or sound.
            if (other != null && other.gameObject.layer == 17)
            {
                gameObject.SetActive(false);
            }
            else if (other != null && other.gameObject.layer == 22)
            {
                var wrog = other.GetComponent<Wrog>();
                // Damage is taken before Sila is reduced below, so the enemy receives the full
                // value from before the hit.
                var Damage = Sila;
                // Every type except 5 and 7 ends on its first enemy hit.
                if (RodzajAmmo != 5 && RodzajAmmo != 7)
                {
                    gameObject.SetActive(false);
                }
                else if (RodzajAmmo == 5 || RodzajAmmo == 7)
                {
                    if (wrog != null)
                    {
                        // LifeTemp is read before the Dostalem calls below. For example, type 5
                        // with Sila 200 hitting an enemy with LifeTemp 80 deals 200 and keeps 120.
                        Sila -= wrog.LifeTemp;
                    }
                    LiczbaKol++;
                    if (RodzajAmmo == 7)
                    {
                        StoreManager.instance.DOOMSDAY = LiczbaKol;
                    }
                    // The fifth hit ends the projectile even if Sila is left.
                    if (LiczbaKol >= 5)
                    {
                        gameObject.SetActive(false);
                    }
                }
                if (wrog != null)
                {
                    wrog.DostalemStrzal(Damage);
                    wrog.Dostalem(Damage);
                }
                // Turns the projectile off once its piercing power is used up.
                if (Sila <= 0)
                {
                    gameObject.SetActive(false);
                }

                AudioManager.instance.Audio1S(Master.instance.Audio_BloodHit, Random.Range(0.85f, 1.32f));
                // The direction runs from the projectile to the target, and only its X part scaled
                // by MocOdrzutu is applied. A target straight to the right gets a force of
                // +MocOdrzutu along X.
                Vector2 direction = new Vector2(other.gameObject.transform.position.x, other.gameObject.transform.position.y) -
                                    new Vector2(trans.position.x, trans.position.y);
                var normalized = direction.normalized;

                other.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(normalized.x*MocOdrzutu, 0f));
            }
            else if (other != null)
            {
                // Layers 13 and 26 send Sila to BossKollider and return the projectile to pool P
                // instead of just turning it off.
                if (other.gameObject.layer == 13 || other.gameObject.layer == 26)
                {
                    other.GetComponent<BossKollider>().Dostalem(Sila);
                    PoolManager.Pools["P"].Despawn(trans);
                    // Knockback, the ricochet sound and the debris particles happen only when the
                    // hit object has a Rigidbody2D.
                    if (other.gameObject.GetComponent<Rigidbody2D>() != null)
                    {
                        Vector2 direction = new Vector2(other.gameObject.transform.position.x, other.gameObject.transform.position.y) -
                                    new Vector2(trans.position.x, trans.position.y);
                        var normalized = direction.normalized;

                        other.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(normalized.x*MocOdrzutu, 0f));
                        AudioManager.instance.Audio4S(Master.instance.Gun_Ricoszet, Random.Range(0.79f, 1.43f));
                        // Sets Master's KolorSkrawkow to gray just before the PartikleOdlamki
                        // debris is spawned from pool P.
                        Master.instance.KolorSkrawkow = Color.gray;
                        PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki, trans.position, Quaternion.identity);
                    }
                }
                else if (other.gameObject.layer == 23 || other.gameObject.layer == 17 || other.gameObject.layer == 24)
                {
                    // Types 5 and 6 break the hit object. Master.SpamujSkr runs at its position,
                    // the object and the projectile are both turned off, and one of three
                    // Audio_Odlamki clips plays.
                    if (RodzajAmmo == 5 || RodzajAmmo == 6)
                    {
                        Master.instance.SpamujSkr(other.transform.position);
                        other.gameObject.SetActive(false);
                        gameObject.SetActive(false);
                        AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1],
                            Master.instance.Audio_Odlamki[2], 1, 1f);
                    }
                    else
                    {
                        // Other types only stop. Type 0 stops silently, and the rest play the
                        // Audio_Ricoshet2 sound at a random pitch.
                        gameObject.SetActive(false);
                        if (RodzajAmmo != 0)
                        {
                            if (other.gameObject.layer != 13 || other.gameObject.layer != 26)
                            {
                                AudioManager.instance.Audio1S(Master.instance.Audio_Ricoshet2, Random.Range(0.57f, 1.67f));
                            }
                        }
                    }
                }
            }
        }
    }
}
