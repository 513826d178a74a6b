/*
 * Controls a boss that walks along x, with Kierunek as the sign of its direction, and keeps its
 * neck (Szyjka) aimed at the player. Every 6 seconds it may turn around and start an attack. The
 * neck slides to a height taken from Pozycje, warning lights flash, and then one projectile per
 * Cele entry is spawned from the "Baza" pool. Setting Kierunek resets the stall counter, restores
 * the speed and sets the puppet flip.
 */
using UnityEngine;
using System.Collections;
using System.Linq;

public class MechBoss : MonoBehaviour {



	public Transform Target;
	public Transform[] Pozycje;

	public Transform Szyjka;
	public Animator Anim;
	public Puppet2D_GlobalControl Puppet;
	public float speed;
	public float KierunekTemp;
	public Rigidbody2D Rig;
	public float CzasZablok;
	public Transform[] Cele;
	public Transform[] CeleLight;
	
	
	float AngleDAmp;
	float Vel;
	public AudioClip MechSound;
	public AudioClip FireAlarm;
	public Transform Kula;
	
	
	public float Kierunek{
		get { return KierunekTemp; }
		set{ 
			KierunekTemp = value;
			CzasZablok = 0;
			speed = 300;
			
			// A value of -1 moves toward negative x and leaves the puppet unflipped; any other
			// value flips it.
			if(KierunekTemp == -1)
				Puppet.flip = false;
			else
				Puppet.flip = true;
			
		}
	}

	void Start(){
		// This goes through the setter, so the puppet flip is set before the first frame.
		Kierunek = -1;
		speed = 300;

		StartCoroutine(CoJakisCzas());
		// AngleDAmp starts from the neck's current z angle, so the first smoothing step eases from
		// the present pose.
		AngleDAmp = Szyjka.gameObject.transform.eulerAngles.z;
	}

	IEnumerator CoJakisCzas(){
		// The loop ends once the object is inactive. Each pass sets CameraT.instance.Przyblizenie
		// to 14, may turn, and starts an attack without waiting for it to finish.
		while(gameObject.activeSelf){
			yield return new WaitForSeconds(6);
			CameraT.instance.Przyblizenie = 14;
			ZmienKierunek();
			StartCoroutine(CelujMorde());
		}
	}



	IEnumerator CelujMorde(){
	
		// By default the target is the Pozycje entry whose height is closest to the player's; only
		// y is compared.
		Transform cel = Pozycje.OrderBy(go => Vector3.Distance(new Vector3(0, go.position.y,0), new Vector3(0, Master.instance.Player.position.y,0))).FirstOrDefault();
		
		int wylosowany = 0;
		// When the chance roll is true, a random entry other than the last one picked is used
		// instead. The loop needs at least two entries in Pozycje to exit.
		if(ExtRandom<bool>.Chance(40, 60)){
			while(wylosowany == ostatnioWylsowany){
				wylosowany = Random.Range(0, Pozycje.Length);
			}
			ostatnioWylsowany = wylosowany;
			cel = Pozycje[wylosowany];
		}
		
		float dis = Vector3.Distance(new Vector3(0f, cel.position.y, 0f), new Vector3(0f, Szyjka.position.y, 0f));

		float d = 0;
		// A larger vertical gap gives a faster ease: a 20-unit gap gives speed2=2, so each frame
		// the neck covers 2*deltaTime of the remaining distance.
		float speed2 = dis / 10;

		
		// The neck eases toward 2 units below the target's height for a fixed 150 frames, keeping
		// its x and z.
		int klatki = 150;
		float distance = Vector3.Distance(transform.position, Master.instance.Player.position);
		// Volume falls with distance: 10 units away gives 2. The integer Random.Range excludes 4,
		// so Audio_Ryki index 1, 2 or 3 is played.
		float vol = 20 / distance;
		AudioManager.instance.Audio2S(Master.instance.Audio_Ryki[Random.Range(1, 4)], Random.Range(0.79f, 1.14f), vol);
		
		
		
		
		while(klatki > 0){
			klatki --;
			Szyjka.position = Vector3.Lerp(Szyjka.position, new Vector3(Szyjka.position.x, cel.position.y -2, Szyjka.position.z), speed2 * Time.deltaTime);
			d += (speed2 * Time.deltaTime) * 0.001f;
			yield return null;
		}
		yield return null;
		
		StartCoroutine(FireF());
	}

	void ZmienKierunek(){
		// The boss turns only when the player is behind the neck for the current direction.
		// Otherwise Kierunek is not set, so speed and CzasZablok are not reset.
		if(Kierunek == -1 && Master.instance.Player.position.x > Szyjka.position.x){
			Kierunek = 1;
		}
		else if(Kierunek == 1 && Master.instance.Player.position.x < Szyjka.position.x){
			Kierunek = -1;
		}
	}
	
	void Update () {
		Anim.SetFloat("speed", speed);
		// While the boss is walking, every frame with |x velocity| under 0.5 adds one to
		// CzasZablok. After 21 such frames speed drops to 0 until Kierunek is set again.
		if(speed != 0)
			if(Mathf.Abs(Rig.velocity.x) < 0.5f){
				CzasZablok ++;
				if(CzasZablok > 20){
					speed = 0;
				}
			}
		
		Celowanie();
	}
	
	void FixedUpdate () {
		// Inside FixedUpdate, deltaTime is the fixed step, so 300 * 0.02 gives 6 units/s.
		Rig.velocity = new Vector2(Kierunek * speed * Time.deltaTime, Rig.velocity.y);
	}
	
	int ostatnioWylsowany;
	public void SopaBuch(){
		float distance = Vector3.Distance(transform.position, Master.instance.Player.position);
		// Volume is 10/distance to the player and the pitch is randomized.
		float vol = 10 / distance;

		AudioManager.instance.Audio2S(MechSound, Random.Range(0.78f, 1.02f), vol);
	}
	
	IEnumerator FireF(){
		yield return new WaitForSeconds(1);

		int a = 0;
		StartCoroutine(LightF(CeleLight[0].transform));
		StartCoroutine(LightF(CeleLight[1].transform));
		StartCoroutine(LightF(CeleLight[2].transform));
		yield return new WaitForSeconds(0.9f);
		
		
		// The index a advances in step with the foreach, so Cele[a] is the same transform as x.
		foreach(Transform x in Cele){
			LewelSpawn.instance.RodzajAmmo = 1;
			
			float distance = Vector3.Distance(Cele[a].position, Master.instance.Player.position);
			AudioManager.instance.Audio2S(Master.instance.Audio_WhipDown, 1, 5 / distance);
			// This parses as (2/distance)*2, so a distance of 4 gives volume 1.
			AudioManager.instance.Audio2FromString("rocketLounch", Random.Range(1.16f, 1.34f), 2 / distance * 2);
			PathologicalGames.PoolManager.Pools["Baza"].Spawn(Kula, Cele[a].position, Cele[a].rotation);
			a++;
		}
	}
	
	IEnumerator LightF(Transform swiatlo){
		float distance = Vector3.Distance(swiatlo.position, Master.instance.Player.position);
		AudioManager.instance.Audio3S(FireAlarm, Random.Range(1.16f, 1.34f), 2 / distance * 2);
		yield return null;
		// The light stays on for 0.2 s, then alternates every 0.1 s and ends off about 0.8 s after
		// it starts, just before FireF spawns at 0.9 s.
		swiatlo.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		swiatlo.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		swiatlo.gameObject.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		swiatlo.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		swiatlo.gameObject.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		swiatlo.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		swiatlo.gameObject.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		swiatlo.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		swiatlo.gameObject.SetActive(false);
		
	}
	
	public void Zabij(){
		gameObject.SetActive(false);
	}
	
	void Celowanie(){
		Vector3 target = Vector3.zero;
		// The neck aims at the player only when the player is more than 3 units ahead of it in the
		// walking direction; otherwise it aims at Cele[2]. At exactly 3 units no branch matches
		// and the target stays zero.
		if(Kierunek == -1 && Master.instance.Player.position.x < Szyjka.position.x - 3)
			target = Master.instance.Player.position - Szyjka.position;
		else if (Kierunek == -1 && Master.instance.Player.position.x > Szyjka.position.x - 3)
			target = Cele[2].position - Szyjka.position;
		else 
		if(Kierunek == 1 && Master.instance.Player.position.x > Szyjka.position.x + 3)
			target = Master.instance.Player.position - Szyjka.position;
		else if (Kierunek == 1 && Master.instance.Player.position.x < Szyjka.position.x + 3)
			target = Cele[2].position - Szyjka.position;
		
		float kat = Mathf.Atan2(target.y,target.x) * Mathf.Rad2Deg;
		// When facing -1, kat gains 180; when facing +1, it is mirrored as 360-kat. A target
		// straight up (90) gives 270 either way.
		if(Kierunek == -1)
			kat -= 180 * Kierunek;
		else
			kat = 360 -kat;

		// SmoothDampAngle handles wrap-around, and Vel carries the damping velocity from one frame
		// to the next.
		AngleDAmp = Mathf.SmoothDampAngle(AngleDAmp, kat, ref Vel, 1);
		
		Szyjka.eulerAngles = new Vector3(Szyjka.eulerAngles.x, Szyjka.eulerAngles.y, AngleDAmp);
	}
}    
