/*
 * Runs a laser from Cel along Cel's local X axis. The Laser coroutine, started in Start, casts a
 * 2D ray up to 15 units each frame. It stretches the Linia sprite from Cel to the hit point, or to
 * the ray's far end on a miss, and moves Glow there. Periodic hits on layer 14 pull the Player
 * toward this object, spawn bomb particles, cost 0.15 Life and briefly flash the beam through
 * Mignij. WylaczLaser hides the beam and glow and stops all of this.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class wapon : MonoBehaviour
{ 
	public tk2dSprite Linia;
	public Transform[] Poz;
	public Transform Cel;
	public LayerMask LayerCelWidzi;
	public Color KolSkrawkow;
	public Transform Glow;
	/// <summary>
	/// Counts frames that have a valid hit; reaching 25 triggers the periodic effect.
	/// </summary>
	float Licz;

	public AudioClip ALaser;


	void Start ()
	{
		StartCoroutine(Laser());
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	public void Strzelaj ()
	{
		float odl = Vector3.Distance (transform.position, Master.instance.Player.position);


		// Volume falls with distance to the Player: 7 units gives 1, and 14 units gives 0.5.
		AudioManager.instance.Audio2S(ALaser, UnityEngine.Random.Range(0.89f, 1.35f), 7/odl);
	}
	public void WylaczLaser ()
	{
		Linia.gameObject.SetActive (false);
		Glow.gameObject.SetActive (false);
		enabled = false;
		StopAllCoroutines();
	}
	IEnumerator Laser()
	{
		// The loop ends once Linia is inactive, so a beam that starts hidden is never drawn.
		while (Linia.gameObject.activeSelf)
		{
		Vector3 przec = Vector3.zero;
		Vector3 kierunek = Cel.TransformDirection(new Vector3(1,0,0));
			RaycastHit2D przyc = Physics2D.Raycast(new Vector2(Cel.position.x, Cel.position.y), new Vector2(kierunek.x,kierunek.y), 15,LayerCelWidzi);
			bool widaczPunkt = przyc;

			
			// A hit on this object's own collider is handled as a miss.
			if (widaczPunkt == true && null != przyc.collider && przyc.collider != gameObject.GetComponent<Collider2D>())
			{
				if (null != przyc.collider)
				{
					przec = new Vector3 (przyc.point.x,przyc.point.y,0);
					Glow.position = przec;
					// Licz is reset to 0 and then incremented, so the first trigger comes on the
					// 26th hit frame and later ones every 24 hit frames.
					if (Licz == 25)
					{
						Glow.gameObject.SetActive(true);
						Linia.gameObject.SetActive(true);
						float odl = Vector3.Distance (transform.position, Master.instance.Player.position);
						Master.instance.KolorSkrawkow = KolSkrawkow;
						if (przyc.collider.gameObject.layer == 14)
						{

							// The vector points from the Player toward this object, so the impulse
							// pulls the Player in.
							Vector3 siila = (transform.position - Master.instance.Player.position)*600*Time.deltaTime;
							Master.instance.Player.GetComponent<Rigidbody2D>().AddForce(siila, ForceMode2D.Impulse);
							PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba, przec, Quaternion.identity);
							AudioManager.instance.Audio3FromString ("ZombiSmash", UnityEngine.Random.Range(0.89f, 1.56f), 1);
							Master.instance.Life -=0.15f;
							StartCoroutine (Mignij());
							
							
						}
						else if (ExtRandom<bool>.Chance(20,70))
						AudioManager.instance.Audio2FromString ("UfoWciaganie", 0.5f, 2/odl);
						
						

						
						Licz = 0;
					}
					Licz++;
				}
				
			}
			else
			{
				 // On a miss the beam ends at Cel's local (15,0,0), matching the ray length.
				 przec = Cel.TransformPoint (new Vector3 (15,0,0));
				Glow.position = przec;
			}
			RysowanieLini(Cel.position, przec);
			yield return null;
			
		}


		yield break;
	}
	IEnumerator Mignij()
	{
		Glow.gameObject.SetActive (false);
		Linia.color = Color.white;
		yield return new WaitForSeconds (0.2f);
		Glow.gameObject.SetActive (true);
		Linia.color = KolSkrawkow;
		Linia.gameObject.SetActive(true);
		yield break;
	}

	void RysowanieLini (Vector3 poz1, Vector3 poz2)
	{
		Vector3 kierunekWektora = (poz2 - poz1);
		kierunekWektora = kierunekWektora.normalized;
		float skalaWektora = Vector3.Distance (poz2, poz1);

		Vector3 poz = poz1 + (skalaWektora/2) * kierunekWektora;
		float Angle = Mathf.Atan2(kierunekWektora.y, kierunekWektora.x) * Mathf.Rad2Deg;
		
		Linia.transform.position = poz;
		Linia.transform.eulerAngles = new Vector3(0,0,Angle);
		// A negative X scale mirrors the sprite along the beam, and Y is held at 0.25.
		Linia.scale = new Vector2(-skalaWektora*1, 0.25f);
	}
}
