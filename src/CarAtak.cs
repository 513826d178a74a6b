/*
 * Turns a sensor's detection into a timed shot from a pooled projectile, and turns a crash event
 * into hiding the gunner with a hit sound and a bonus. Both events are subscribed in OnEnable and
 * released in OnDisable. The zabity flag blocks new attacks and any shot still pending once the
 * car is hit.
 */
using UnityEngine;
using System.Collections;

public class CarAtak : MonoBehaviour {

    public wykyrwacz WykrSkt;
    public Animator Anim;
    public Transform Cel;
    public Transform Pocisk;
    public CarCrash CarSkr;
    public int RodzajAmmo = 1;
    public float Czestotliw = 2f;
    bool zabity;
    
    void Start()
    {

    }

    void OnEnable()
    {
        if (WykrSkt != null)
            WykrSkt.wykryto += this.Wykryto;

        if (CarSkr != null)
            CarSkr.zabity += this.Zabity;
    }
    void OnDisable()
    {
        if (WykrSkt != null)
            WykrSkt.wykryto -= this.Wykryto;

        if(CarSkr != null)
        CarSkr.zabity -= this.Zabity;
    }
    void OnSpawned()
    {
        // Pooled instances come back after Zabity hid the gunner and set zabity, or with the sensor
        // still hidden by a WylNaChwile the despawn cut short, so all three are reset on every spawn.
        Anim.gameObject.SetActive(true);
        WykrSkt.gameObject.SetActive(true);
        zabity = false;
        Anim.SetBool("Atak", false);
    }
    void Wykryto()
    {
        // Detections after the kill are ignored, so no new attack starts.
        if (!zabity)
            StartCoroutine(WylNaChwile());
    }
    void Zabity()
    {
        Anim.gameObject.SetActive(false);
        zabity = true;

        AudioManager.instance.Audio3S(Master.instance.Audio_Hit1, Random.Range(0.97f, 1.23f), 1);
        Master.instance.Bonus1Ff(10, new Vector3(Anim.transform.position.x - 0.5f, Anim.transform.position.y + 1f, Anim.transform.position.z));
    }
    IEnumerator WylNaChwile()
    {
        
        {
            // Hiding the sensor blocks further detections, so at most one attack starts every
            // Czestotliw seconds (2 by default).
            WykrSkt.gameObject.SetActive(false);
            StartCoroutine(Strzelaj());
            yield return new WaitForSeconds(Czestotliw);
            
            {
                WykrSkt.gameObject.SetActive(true);
            }
        }
    }

    IEnumerator Strzelaj()
    {

        {
            Anim.SetBool("Atak",true);
            // The shot leaves 0.8 s into the attack animation, and the flag is cleared 0.1 s
            // later.
            yield return new WaitForSeconds(0.8f);

            {
                DawakKule();
                yield return new WaitForSeconds(0.1f);

                {
                    Anim.SetBool("Atak",false);
                }
            }
        }
    }
    void DawakKule()
    {
        // Checked again here because the car can be killed during the 0.8 s wait.
        if (!zabity)
        {
            // Values below 2 play the shell sound; 2 or more play the laser sound.
            if (RodzajAmmo < 2)
                AudioManager.instance.Audio2FromString("Shot_Shel", 1f, 1);
            else
                AudioManager.instance.Audio2FromString("Gun_Laser", 1f, 1);

            // Set before Spawn, so the shared ammo type is already in place when the projectile is
            // spawned.
            LewelSpawn.instance.RodzajAmmo = RodzajAmmo;
            PathologicalGames.PoolManager.Pools["P"].Spawn(Pocisk, Cel.position, Cel.rotation);
        }
    }


}
