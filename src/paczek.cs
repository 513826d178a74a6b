/*
 * A breakable prop rests kinematic until a layer 14 body hits it or it enters a layer 9 trigger.
 * It then turns dynamic, gets pushed and spun away from the contact, and may explode at once. P
 * then runs its countdown and hides it. While dynamic, it damages layer 22 enemies and breaks
 * layer 23 objects, or layer 17 ones on hard impacts. OnEnable restores the starting pose so the
 * object can be reused.
 */
using UnityEngine;
using System.Collections;

public class paczek : MonoBehaviour {

	public GameObject Rozwalacz;
	public Vector3 StartPoz;
	public Vector3 StartRot;
	public bool PierwszyRaz;
	public float moc=40;
	public float czas=1;
	public bool Wybuchowe;
	public int Nagroda;



	/// <summary>
	/// The first enable only stores the pose; every later enable puts the object back there,
	/// motionless and kinematic, with Rozwalacz off.
	/// </summary>
	void OnEnable(){
		if(!PierwszyRaz){
			StartPoz=transform.localPosition;
			StartRot=transform.localEulerAngles;
			PierwszyRaz=true;
		}else{
			transform.localPosition=StartPoz;
			transform.localEulerAngles=StartRot;
			GetComponent<Rigidbody2D>().velocity=Vector2.zero;
			GetComponent<Rigidbody2D>().angularVelocity=0;
			GetComponent<Rigidbody2D>().isKinematic=true;
			Rozwalacz.SetActive(false);
		}

	}

	void OnCollisionEnter2D(Collision2D other){
		// isKinematic serves as the not-yet-hit flag, so only the first contact launches it; after
		// that the body is dynamic and the branches below apply.
		if(other.gameObject.layer==14 && GetComponent<Rigidbody2D>().isKinematic){
				GetComponent<Rigidbody2D>().isKinematic=false;
				StartCoroutine(P ());
				AudioManager.instance.Audio4S(Master.instance.Audio_Ricoshet2,Random.Range(0.89f,1.23f));
				Vector2 SrodekPoj;
				// Direction from this object to the hitter: a hitter at (3,0) and the object at
				// (0,0) give (1,0), so the impulse of -40 along x pushes the object away.
				SrodekPoj=new Vector2(other.gameObject.transform.position.x,other.gameObject.transform.position.y) - new Vector2(transform.position.x,transform.position.y);
				SrodekPoj=SrodekPoj.normalized;
				if(Wybuchowe){
					CameraT.instance.Shake(0.7f,0.8f);
					AudioManager.instance.Audio4S(Master.instance.Audio_Explo,Random.Range(0.89f,1.23f));
					PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba,transform.position,Quaternion.identity);
					PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.Bomba,transform.position,Quaternion.identity);
				}
				GetComponent<Rigidbody2D>().AddForce(-SrodekPoj*40,ForceMode2D.Impulse);
			// Negative torque spins the object clockwise as it flies off.
			GetComponent<Rigidbody2D>().AddTorque(-300);
		} else if(other.gameObject.layer==22 && !GetComponent<Rigidbody2D>().isKinematic){
			// Once knocked loose, striking a layer 22 object deals 200 damage through its Wrog
			// component.
			Wrog WrogSkrypt=other.gameObject.GetComponent<Wrog>();
			WrogSkrypt.Dostalem(200);
		} else if(other.gameObject.layer==23 && !GetComponent<Rigidbody2D>().isKinematic){
			Master.instance.SpamujSkr(other.transform.position);
			other.gameObject.SetActive(false);
			AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0],Master.instance.Audio_Odlamki[1],Master.instance.Audio_Odlamki[2],1,0.5f);
		}else if(other.gameObject.layer==17 && !GetComponent<Rigidbody2D>().isKinematic && other.relativeVelocity.magnitude>6){
			Master.instance.SpamujSkr(other.transform.position);
			other.gameObject.SetActive(false);
			AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0],Master.instance.Audio_Odlamki[1],Master.instance.Audio_Odlamki[2],1,0.5f);
		}
	}



	void OnTriggerEnter2D(Collider2D other){
		// Same launch as a collision, but caused by a layer 9 trigger; achievement 22 is awarded
		// first if the air strike object is active and the achievement is not yet earned.
		if(other.gameObject.layer==9 && GetComponent<Rigidbody2D>().isKinematic){
			if(Master.instance.ObiektAirStrike!=null && Master.instance.ObiektAirStrike.gameObject.activeSelf && StoreManager.instance.AchivZdobyte!=null && !StoreManager.instance.AchivZdobyte[22]){
				LewelSpawn.instance.ZdobytyAchivment(22);
			}
			GetComponent<Rigidbody2D>().isKinematic=false;
			StartCoroutine(P ());
			AudioManager.instance.Audio4S(Master.instance.Audio_Ricoshet2,Random.Range(0.89f,1.23f));
			Vector2 SrodekPoj;
			SrodekPoj=new Vector2(other.gameObject.transform.position.x,other.gameObject.transform.position.y) - new Vector2(transform.position.x,transform.position.y);
			SrodekPoj=SrodekPoj.normalized;
			if(Wybuchowe){
				CameraT.instance.Shake(0.7f,0.8f);
				AudioManager.instance.Audio4S(Master.instance.Audio_Explo,Random.Range(0.89f,1.23f));
				PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba,transform.position,Quaternion.identity);
				PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.Bomba,transform.position,Quaternion.identity);
			}
			GetComponent<Rigidbody2D>().AddForce(-SrodekPoj*40,ForceMode2D.Impulse);
			GetComponent<Rigidbody2D>().AddTorque(-300);
		}

	}


	/// <summary>
	/// With equip slot 8 set to 2 it adds one to PINATA, then drops 20 coin bonuses 0.03 s apart,
	/// about 0.6 s in all.
	/// </summary>
	IEnumerator NagrodaTaDa(){
		if(StoreManager.instance.EquipItems[8]==2){
			StoreManager.instance.PINATA+=1;
			print("PINIAAAAAAAAAAAAAAATA");
		}
		for(int i =20;i>0;i--){
			Master.instance.Bonus1Ff(1, new Vector3(transform.position.x-0.5f ,transform.position.y+0.3f , transform.position.z));
			AudioManager.instance.Audio1S(Master.instance.Audio_Coin,Random.Range(0.98f, 1.12f));
			yield return new WaitForSeconds(0.03f);
		}
	}

	/// <summary>
	/// With czas 1, Rozwalacz is on for the first second, then off, and the explosion comes 2 s
	/// after the hit.
	/// </summary>
	IEnumerator P(){
		// Only plain objects, neither explosive nor carrying a reward, add one to DONATS.
		if(!Wybuchowe && Nagroda==0){
			StoreManager.instance.DONATS+=1;
		}
		if(Nagroda>0){
			StartCoroutine(NagrodaTaDa());
		}
		Rozwalacz.SetActive(true);
		yield return new WaitForSeconds(1);
		Rozwalacz.SetActive(false);
		yield return new WaitForSeconds(czas);
		CameraT.instance.Shake(0.7f,0.8f);
		AudioManager.instance.Audio4FromString("ZombiSmash",Random.Range(0.89f,1.23f));
		PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.Bomba,transform.position,Quaternion.identity);
		PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba,transform.position,Quaternion.identity);
		Master.instance.SpamujSkrMetalu(transform.position,4);
		// Code after the deactivation still runs, since the coroutine only halts at its next
		// yield.
		gameObject.SetActive(false);
		// Rozwalacz stays active here; the next OnEnable switches it off again.
		Rozwalacz.SetActive(true);
	}
}
