/*
 * Resets a pooled object made of breakable parts each time it is spawned. On the first spawn it
 * records its own local pose and those of every wheel and pivot. On later spawns it restores those
 * poses and clears all velocities. Every intact part is then shown and every broken part hidden.
 * Uszkodenie breaks a single part by index. It grants a reward near that part's sensor, swaps the
 * intact object for the broken one, spawns debris from the "P" pool and plays a crash sound.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;
public class PrzyczepaKola : MonoBehaviour {
   /// <summary>
   /// Amount handed to the bonus call for each part broken in Uszkodenie.
   /// </summary>
   public int Nagroda = 5;
  public  Transform[] KolaPoz;
  public Transform[] PivotKola;
 
     /// <summary>
     /// Filled by index alongside KolaPoz and PivotKola, so each array must be at least as long as
     /// the transform array it mirrors.
     /// </summary>
     public Vector3[] StartPoz;
    public Vector3[] RotPoz;
    public Vector3[]StartPozPiv;
    public Vector3[]RotPozPiv;

    public Vector3 myStartPoz;
    public Vector3 myStartRot;

    /// <summary>
    /// False until the first spawn has captured poses; while false, Prostuj records poses instead
    /// of restoring them.
    /// </summary>
    public bool PierwszRAz;

    /// <summary>
    /// CZesciCale, CZesciRozw and CZujki are matched by index: part i's intact object, broken
    /// object and sensor.
    /// </summary>
    public GameObject[] CZesciCale;
    public GameObject[] CZesciRozw;

    public Transform[] CZujki;
    private float masa;
    /// <summary>
    /// Wheels and pivots are deactivated and the body stopped here, before the one-frame wait in
    /// Prostuj puts them back.
    /// </summary>
    void OnSpawned () 
    {
        gameObject.SetActive(true);    





        foreach (Transform tran in KolaPoz)
        {
            tran.gameObject.SetActive(false);      
        }

        foreach (Transform tran in PivotKola)
        {
            tran.gameObject.SetActive(false);      
        }
        GetComponent<Rigidbody2D>().velocity =Vector2.zero;
        GetComponent<Rigidbody2D>().angularVelocity =0;

        StartCoroutine(Prostuj());
	}
     IEnumerator Prostuj()
    {
        yield return null;
        GetComponent<Rigidbody2D>().velocity =Vector2.zero;
        GetComponent<Rigidbody2D>().angularVelocity =0;



        // Only on the first pass, the current local positions and angles become the reference
        // poses for every later spawn.
        if(!PierwszRAz)
        {
            PierwszRAz = true;

            myStartPoz = transform.localPosition;
            myStartRot = transform.localEulerAngles;

            int i = 0;
            foreach (Transform tran in KolaPoz)
            {
                StartPoz[i] = tran.transform.localPosition;
                RotPoz[i] = tran.transform.localEulerAngles;
                i++;
            }
            i =0;  
            foreach (Transform tran in PivotKola)
            {
                StartPozPiv[i] = tran.transform.localPosition;
                RotPozPiv[i] = tran.transform.localEulerAngles;
                i++;
            }


            foreach (GameObject go in CZesciCale)
            {
                go.SetActive(true);        
            }

                 foreach (GameObject go in CZesciRozw)
            {
                go.SetActive(false);        
            }




        }
        else
        {


                  // Restores the recorded poses and zeroes the velocity of the body, every wheel
                  // and every pivot; each wheel and pivot needs its own Rigidbody2D.
                  transform.localPosition = myStartPoz;
            transform.localEulerAngles = myStartRot;

            GetComponent<Rigidbody2D>().velocity =Vector2.zero;
        GetComponent<Rigidbody2D>().angularVelocity =0;


            int i = 0;
            foreach (Transform tran in KolaPoz)
            {
                tran.transform.localPosition = StartPoz[i];
                tran.transform.localEulerAngles = RotPoz[i];

                tran.GetComponent<Rigidbody2D>().velocity =Vector2.zero;
        tran.GetComponent<Rigidbody2D>().angularVelocity =0;

                i++;
            }

                i =0; 
              foreach (Transform tran in PivotKola)
            {
                tran.transform.localPosition = StartPozPiv[i];
                tran.transform.localEulerAngles = RotPozPiv[i];
                tran.GetComponent<Rigidbody2D>().velocity =Vector2.zero;
        tran.GetComponent<Rigidbody2D>().angularVelocity =0;
                i++;
            }

            foreach (GameObject go in CZesciCale)
            {
                go.SetActive(true);        
            }

            foreach (GameObject go in CZesciRozw)
            {
                go.SetActive(false);        
            }
        }
      


        foreach (Transform tran in KolaPoz)
        {
            tran.gameObject.SetActive(true);      
        }

         foreach (Transform tran in PivotKola)
        {
            tran.gameObject.SetActive(true);      
        }



        // Wheels are switched off again and reactivated only after the next fixed update, while
        // the pivots stay active.
        foreach (Transform tran in KolaPoz)
        {
            tran.gameObject.SetActive(false);      
        }
        yield return  new WaitForFixedUpdate ();
                            foreach (Transform tran in KolaPoz)
        {
            tran.gameObject.SetActive(true);      
        }
    }

	/// <summary>
	/// Index i must be valid for CZujki, CZesciCale and CZesciRozw. The bonus appears 0.9 units
	/// left of sensor i at the object's z, debris spawns 2 units below the sensor, and the sound
	/// call receives a random factor between 0.77 and 1.23.
	/// </summary>
	public void Uszkodenie(int i)
	{
        Master.instance.Bonus1Ff(Nagroda,new Vector3(CZujki[i].transform.position.x-0.9f,CZujki[i].transform.position.y,transform.position.z));

        CZesciCale[i].SetActive(false);
        CZesciRozw[i].SetActive(true);

    
        Master.instance.KolorSkrawkow = Color.white;
        PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki,new Vector3(CZujki[i].position.x,CZujki[i].position.y-2,CZujki[i].position.z),Quaternion.identity);

        AudioManager.instance.Audio1S(Master.instance.Audio_MetalCrash1,UnityEngine.Random.Range(.77f,1.23f));



	}
	
	
	void Update () 
	{
		
	}
}
