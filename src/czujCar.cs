/*
 * Sorts each collider entering this sensor by layer and body, then reports damage to CarSkr
 * through Hit0, Hit1 or Hit2 as chosen by idCar. Each branch passes a strength value: the other
 * body's speed, a random value or a fixed 1000. The else-if order decides which branch wins for an
 * object that matches several.
 */
using UnityEngine;

public class czujCar : MonoBehaviour {

    public CarCrash CarSkr;
    public int idCar;
    public bool Czuje;

    public bool Czolg;

    void OnTriggerEnter2D(Collider2D other)
    {
         // Czuje is set for layers 14 and 21 even when idCar is not 0, 1 or 2, though no hit is
         // then reported.
         if (other != null && other.gameObject.layer == 14 && other.gameObject.GetComponent<Rigidbody2D>() != null)
        {
            Czuje = true;

            if (idCar == 0)
            {

                if (Czolg)
                {
                    // With Czolg set, a hit counts only if the other's speed times the car's mass
                    // exceeds 200: at mass 50, speed 5 gives 250 and hits, while speed 3 gives 150
                    // and is ignored.
                    if (other.gameObject.GetComponent<Rigidbody2D>().velocity.magnitude * CarControler.instance.Rig.mass > 200f)
                    {
                        CarSkr.Hit0(other.gameObject.GetComponent<Rigidbody2D>().velocity.magnitude);
                    }
                }
                else
                {
                    CarSkr.Hit0(other.gameObject.GetComponent<Rigidbody2D>().velocity.magnitude);
                }

            }
            else if (idCar == 1)
            {

                // Slot 1 reports every layer 14 contact and ignores Czolg.
                CarSkr.Hit1(other.gameObject.GetComponent<Rigidbody2D>().velocity.magnitude);

            }
            else if (idCar == 2)
            {

                // Same filter.
                if (Czolg)
                {
                    if (other.gameObject.GetComponent<Rigidbody2D>().velocity.magnitude * CarControler.instance.Rig.mass > 200f)
                    {

                        CarSkr.Hit2(other.gameObject.GetComponent<Rigidbody2D>().velocity.magnitude);
                    }
                }
                else
                {
                    CarSkr.Hit2(other.gameObject.GetComponent<Rigidbody2D>().velocity.magnitude);
                }

            }

        }
        else if (other != null && other.gameObject.layer == 21 && other.gameObject.GetComponent<Rigidbody2D>() != null)
        {
            Czuje = true;

            // Layer 21 bodies carry no speed into the hit; every slot 0–2 calls Hit0 with a random
            // strength between 0.5 and 5.
            if (idCar == 0)
            {
                CarSkr.Hit0((UnityEngine.Random.Range(0.5f, 5f)));

            }
            else if (idCar == 1)
            {
                CarSkr.Hit0((UnityEngine.Random.Range(0.5f, 5f)));

            }
            else if (idCar == 2)
            {
                CarSkr.Hit0((UnityEngine.Random.Range(0.5f, 5f)));

            }

        }
         else if (other != null && other.gameObject.layer == 23)
        {
            // Layer 23 objects are consumed: SpamujSkr runs at their position, they are
            // deactivated, and one of three fragment sounds plays.
            Master.instance.SpamujSkr(other.transform.position);
            other.gameObject.SetActive(false);

            AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1], Master.instance.Audio_Odlamki[2], 1, 1f);
        }
        else if (other != null && other.gameObject.GetComponent<Rigidbody2D>() != null && other.gameObject.GetComponent<Rigidbody2D>().gravityScale > 0 && other.gameObject.GetComponent<Rigidbody2D>().mass>1 && other.gameObject!= CarSkr.Kola[0] && other.gameObject != CarSkr.Kola[1])
        {
            // It is enough for either body to move faster than 3; the reported strength is still
            // the other body's speed.
            if (other.gameObject.GetComponent<Rigidbody2D>().velocity.magnitude > 3f || CarSkr.carRig.velocity.magnitude>3f)
            {
                if (idCar == 0)
                {
                    CarSkr.Hit0(other.gameObject.GetComponent<Rigidbody2D>().velocity.magnitude);

                }
                else if (idCar == 1)
                {
                    CarSkr.Hit1(other.gameObject.GetComponent<Rigidbody2D>().velocity.magnitude);

                }
                else if (idCar == 2)
                {
                    CarSkr.Hit2(other.gameObject.GetComponent<Rigidbody2D>().velocity.magnitude);

                }
            }
        }
        else if(other!=null && other.gameObject.layer == 9)
        {
                        // Layer 9 contacts report a fixed strength of 1000 to the slot's hit
                        // method.
                        if (idCar == 0)
                        {
                            CarSkr.Hit0(1000f);
                        }
                        else if (idCar == 1)
                        {
                            CarSkr.Hit1(1000f);
                        }
                        else if (idCar == 2)
                        {
                            CarSkr.Hit2(1000f);
                        }
        
        }

    }

}
