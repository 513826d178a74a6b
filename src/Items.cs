/*
 * Breakable physics object with a life pool. Hard collisions, hits from other objects' hitter
 * triggers and contact with certain layers subtract life. At zero it plays effects, spawns debris
 * from pool "P" and deactivates itself. Each enable restores the start pose and life, then opens a
 * one-second window in which all damage is ignored. The child MyHiter carries the mass as its name
 * and is switched on briefly after soft impacts, so other objects read it as a layer-20 trigger
 * and take damage equal to the parsed name.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class Items : MonoBehaviour
{

    public Color KolSkrawkow;
    public GameObject MyHiter;
    public float Life;
    public float Masa;
    public tk2dSprite sprit;
    public Color kolorStart;
    public Vector3 StartPoz;
    private Quaternion StartRot;
    /// <summary>
    /// While this is true, collisions, triggers, Dostalem and Zabij do nothing. It is cleared one
    /// second after each enable.
    /// </summary>
    public bool NieKoliduj = true;
    public bool zeSpamowany;
    public int LiczbKol = 0;
    
    

    /// <summary>
    /// Speed from the previous Update. Collisions test this value because the current velocity may
    /// already reflect the impact.
    /// </summary>
    public float OldVel;
    public float Vel;

    public Rigidbody2D Rig;

    /// <summary>
    /// Life as captured in Awake. It is restored on each enable and scales impact damage.
    /// </summary>
    private float LifeTemp;

   
    public bool Bomba;

    public bool Zabawa;
    public Transform ZabawowyWrog;
    public Transform MiejsceNaWroga;
    private Transform Zespamowany;

    


    void Awake()
    {
        Rig = GetComponent<Rigidbody2D>();
       


        // Other objects parse this name with float.Parse in OnTriggerEnter2D as the hit strength,
        // so it must stay a number.
        MyHiter.name = Masa.ToString();


        StartPoz = transform.localPosition;
        StartRot = transform.localRotation;

        zeSpamowany = true;
        LifeTemp = Life;
    }
    public bool hasExit = false;

    void OnEnable()
    {

        hasExit = true;


        NieKoliduj = true;

        OldVel = 0;
        Vel = 0;

        GetComponent<Rigidbody2D>().velocity = Vector2.zero;

        // Awake sets zeSpamowany, so each enable returns pose, motion and life to the values
        // captured there.
        if (zeSpamowany)
        {
            transform.localPosition = StartPoz;
            transform.localRotation = StartRot;
            Rig.velocity = Vector2.zero;
            Rig.angularVelocity = 0;
            Rig.Sleep();
            Life = LifeTemp;
            MyHiter.SetActive(false);
        }
       
        MyHiter.SetActive(false);
        NieKoliduj = true;
        StartCoroutine(NieKolidujE());
        
    }
    IEnumerator NieKolidujE()
    {
        yield return null;
        // With Zabawa set and player level above 4, one extra enemy is spawned at MiejsceNaWroga.
        // It is held until OnDespawned returns it, and a held reference blocks a second spawn.
        if (Zabawa)
        {
            if (Org.instance.LewelAchieved > 4)
            { 
                if (Zespamowany == null)
                {
                    Zespamowany = PoolManager.Pools["P"].Spawn(ZabawowyWrog, MiejsceNaWroga.position, Quaternion.identity);
                }
            }
        }
        yield return new WaitForSeconds(1);
        NieKoliduj = false;

    }
    



    void Update()
    {

        OldVel = Vel;
        Vel = new Vector2(Rig.velocity.x, Rig.velocity.y).magnitude;

        
    }


    void OnCollisionEnter2D(Collision2D other)
    {

        if (!NieKoliduj)
        {

            if (other == null) { return; }
            if (other!= null)
            {
                // Contacts on layer 22 never cause damage.
                if (other.gameObject.layer != 22)
                {
                    // The hard-hit threshold grows with remaining life: with Life 4 it is 20.
                    // Example: LifeTemp 4 and OldVel 24 deal 1 + 4.8 = 5.8, enough to break the
                    // object. Slower hits only flash MyHiter.
                    if (OldVel > 10 + 5 * (Life / 2))
                    {
                        Dostalem(LifeTemp / 4 + (OldVel / 20) * LifeTemp);
                        LiczbKol++;
                    }
                    else
                    {
    
                        if (gameObject.activeSelf) {
                            StartCoroutine(OdpalHiter());
                        }
                    }
                
                }
            }
        }

    }
    void OnTriggerEnter2D(Collider2D other)
    {

        if (!NieKoliduj)
        {

            if (other != null && other.gameObject.layer == 20 && other.gameObject != MyHiter)
            {
                float h = float.Parse(other.name);
                Vector3 hitPozycja = other.gameObject.transform.position;
                // A hitter more than 0.3 above this object deals its full value; one level with it
                // or below deals only a tenth.
                if (hitPozycja.y > transform.position.y + 0.3f)
                {
                    Dostalem(h);
                }
                else
                {
                    Dostalem(h / 10);
                }



            }
            else if (other != null && other.gameObject.layer == 10)
            {
                // Layer 10 always deals 50000, and layer 14 does too unless Master reports
                // JestemSamochodem. That destroys any object with less life.
                Dostalem(50000);

            
               
            }
            else if (other != null && other.gameObject.layer == 14)
            {
                if (Master.instance.JestemSamochodem == false)
                {
                    Dostalem(50000);

                
                }

            }
        }
    }

    /// <summary>
    /// Life is reduced only while it is positive. Any call that finds it at or below zero destroys
    /// the object.
    /// </summary>
    public void Dostalem(float sila)
    {
        if (!NieKoliduj)
        {
            if (Life > 0)
            {
                Life = Life - sila;
            }
            if (Life <= 0)
            {
                Zabij();

            }
        }
    }




    void Zabij()
    {
        if (!NieKoliduj)
        {
            if (Bomba)
            {
                // The barrel counters change only when a StoreManager exists; the sound and spawns
                // happen regardless.
                if (StoreManager.instance != null)
                {
                    StoreManager.instance.BARRELS++;
                    StoreManager.instance.TNTbarrels++;
                }
                AudioManager.instance.Audio4S(Master.instance.Audio_Explo, UnityEngine.Random.Range(0.89f, 1.23f));
                PoolManager.Pools["P"].Spawn(Master.instance.Bomba, transform.position, Quaternion.identity);
                PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba, transform.position, Quaternion.identity);
                PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki, transform.position, Quaternion.identity);
            }

            else
            {
                AudioManager.instance.AudioRandom(Master.instance.Audio_Hit[0], Master.instance.Audio_Hit[1], Master.instance.Audio_Hit[2], 2, 1f);
                // Stores this object's shard colour in Master just before the shards are spawned.
                Master.instance.KolorSkrawkow = KolSkrawkow;
                PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki, transform.position, Quaternion.identity);
            }
            



            gameObject.SetActive(false);
        }
    }

    IEnumerator OdpalHiter()
    {
        // MyHiter stays active for two frames, during which touching objects can receive it in
        // OnTriggerEnter2D.
        MyHiter.SetActive(true);
        yield return null;
        yield return null;
        MyHiter.SetActive(false);
    }

    void OnDespawned()
    {
        // Runs when the pool despawns this object. The extra enemy is returned only if it is still
        // active.
        if (Zespamowany != null)
        {
            if (Zespamowany.gameObject.activeSelf)
            {
                PoolManager.Pools["P"].Despawn(Zespamowany);
                Zespamowany = null;
            }
        
        }
        
    }
   


}
