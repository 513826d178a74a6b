/*
 * Moves a large enemy along its local x axis and bites at the player's position with a tweened jaw
 * target. Update sets the speed and switches between solid and trigger jaw colliders by distance,
 * and it shuts the enemy down once the player is more than 25 units away. An attack runs Atak1,
 * then Atak1E, then dalej when the bite tween ends; if nothing was caught, KoniecAkcji returns the
 * target to rest and clears wAtaku. Zjedzony or ZjedzonyMebel, called from elsewhere on a catch,
 * set MamGo so that this return is skipped until KoniecZjadania handles what was swallowed. Each
 * new tween destroys the previous one held in _tween.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PathologicalGames;

public class Godzilla : MonoBehaviour
{
	public float speed;//aktualna
	public float speedTemp;
	/// <summary>
	/// Smoothed copy of speed that actually moves the body; vel is its SmoothDamp velocity.
	/// </summary>
	float speedTempDamp;
	public float OdlOdPlay;
	float vel=0.001f;
	public Animator Anim;
	public Animator AnimSczeki;

	public Transform trans;
	public bool wAtaku;
	public Transform target;
	GoTween _tween;
	public SmoothLookAtConstraint LookAtTarget;
	public float Odlegosc;
	public GameObject Lapacz;
	public Transform celZjadaj;
	public Transform cel;
	public Transform Wgebie;
	public bool MamGo;
	GameObject ParentMebla;
	public GameObject tocoZjadam;
	Transform PlayerPoz;
	public PolygonCollider2D[] SczekiKol;
	public GameObject Rozwalacz;
	public bool bylMebel;
	public bool WidzeBaze;

	void Awake ()
	{
		speedTemp=speed;
		LookAtTarget.enabled=true;
		PlayerPoz=Master.instance.Player;
		LookAtTarget.target=Master.instance.Player;
		StartCoroutine(Poraw());
	}

	void OnEnable ()
	{
		Master.instance.ZmianaTlaF(0,0.3f);
		AnimSczeki.SetBool("Zjadaj",false);
		AnimSczeki.SetBool("atak",false);
		bylMebel=false;
		MamGo=false;
		wAtaku=false;
		tocoZjadam=null;
		WidzeBaze=false;
		speedTemp=speed;
		LookAtTarget.enabled=true;
		PlayerPoz=Master.instance.Player;
		LookAtTarget.target=Master.instance.Player;
		// Poraw re-points the look-at after one frame and again after five, picking up
		// Master.instance.Player if it changes in the meantime.
		StartCoroutine(Poraw());
		Master.OdradzaSie += OdradzaSie;
		target.localPosition=new Vector3(2,3,0);
	}
	void OnDisable ()
	{
		Master.OdradzaSie -= OdradzaSie;
	}

	IEnumerator Poraw ()
	{
		yield return null;
		LookAtTarget.target=Master.instance.Player;
		yield return null;
		yield return null;
		yield return null;
		yield return null;
		LookAtTarget.target=Master.instance.Player;
	}
	void OdradzaSie()
	{
		PlayerPoz=Master.instance.Player;
		LookAtTarget.target=Master.instance.Player;
	}

	void Update ()
	{
		if (Master.instance.Player != null) {
			// True when the body is less than 5 units behind the player or anywhere ahead of it;
			// with the body at 10, a player at 12 is attacked, while a player at 16 falls to the
			// else branch.
			if (Master.instance.Player.position.x - 5 < trans.position.x) {

				if (wAtaku == false && Master.instance.JestemMartwy == false) {
					if (Master.instance.Player.position.x > trans.position.x) {
						Atak1 ();
					}
				}
			} else {
				if (wAtaku == false && WidzeBaze == false) {
					speed = speedTemp;
				}
			}

			OdlOdPlay = Vector3.Distance (Master.instance.Player.position, trans.position);

			// Within 9 units the Rozwalacz object is on and both jaw colliders are solid; beyond 9
			// they become triggers again and the camera start offset returns to its saved value.
			// At exactly 9 neither branch runs.
			if (OdlOdPlay < 9 && Rozwalacz.activeSelf == false) {
				CameraT.instance.pozKamStart = 8;
				Rozwalacz.SetActive (true);
				SczekiKol [0].isTrigger = false;
				SczekiKol [1].isTrigger = false;
			} else if (OdlOdPlay > 9 && Rozwalacz.activeSelf == true) {
				Rozwalacz.SetActive (false);
				SczekiKol [0].isTrigger = true;
				SczekiKol [1].isTrigger = true;
				CameraT.instance.pozKamStart = CameraT.instance.PozKamStartTemp;
			}
			// After this the enemy stops, and PoczekajIWylacz switches it off two seconds later;
			// WidzeBaze now blocks the speed restore and MamGo is false, so the block runs only
			// once.
			if (OdlOdPlay > 25 && speed > 0 || OdlOdPlay>25&& MamGo==true ) {
				WidzeBaze = true;
				Rozwalacz.SetActive (false);
				speed = 0;
				MamGo=false;
				StartCoroutine (PoczekajIWylacz ());
			}

			if (Master.instance.Player.position.x <= trans.position.x && speed > 0) {
				speed = 0;
			}

			// The body eases toward speed over about 0.1 s instead of jumping, while the animator
			// gets the unsmoothed value.
			speedTempDamp = Mathf.SmoothDamp (speedTempDamp, speed, ref vel, 0.1f);
			trans.Translate (new Vector3 (speedTempDamp * Time.deltaTime, 0, 0));
			Anim.SetFloat ("speed", speed);
		}
	}

	IEnumerator PoczekajIWylacz()
	{
		yield return new WaitForSeconds(2);
		this.gameObject.SetActive (false);
		Master.instance.ZmianaTlaF(Master.instance.idTloLewelu,0.5f);
	}

	void Atak1()
	{
		LookAtTarget.enabled = false;
		speed = 0;
		wAtaku = true;
		StartCoroutine (Atak1E ());
	}
	IEnumerator Atak1E()
	{
		CameraT.instance.Target=trans;
		CameraT.instance.Przyblizenie=7;
		Odlegosc=Vector3.Distance(target.position,Master.instance.Player.position);
		int proby=0;
		// The target moves 0.7*deltaTime of the remaining gap toward the player each frame, until
		// it is within 5 units or 40 frames have passed; at 60 fps against a still player, a
		// 10-unit gap shrinks only to about 6 before the frame cap ends the loop.
		while (Odlegosc>5 && proby<40)
		{
			proby++;
			Odlegosc=Vector3.Distance(target.position,Master.instance.Player.position);
			target.position=Vector3.Lerp(target.position,Master.instance.Player.position,0.7f*Time.deltaTime);
			yield return null;
		}
		Vector3 dir=Master.instance.Player.position-target.position;
		dir=dir.normalized;
		Vector3 punkt = Master.instance.Player.position-dir*0.3f;
		AudioManager.instance.Audio3S (Master.instance.Audio_Ryki[1],Random.Range(0.59f,1.14f),1);
		AnimSczeki.SetBool("atak",true);
		Lapacz.SetActive(true);
		if (_tween != null)
			_tween.destroy ();
		Go.defaultEaseType=GoEaseType.BackOut;
		// The bite tween carries the target to a point 0.3 units short of the player along the
		// approach line in 0.5 s with BackOut easing, with Lapacz active, and calls dalej when it
		// finishes.
		_tween=Go.to(target,0.5f,new GoTweenConfig().position(punkt).onComplete(c=>
			{
				dalej ();
			}));
	}
	void dalej()
	{
		AudioManager.instance.Audio4S (Master.instance.Audio_Ryki[0],Random.Range(0.69f,1.44f));
		AudioManager.instance.Audio2S(Master.instance.Audio_Ryki[2],Random.Range(0.69f,1.14f),1);
		Lapacz.SetActive(false);
		// After a catch MamGo is already true, so the return to rest is skipped here; on the
		// furniture path it is reached later through KoniecZjadania.
		if (MamGo == false)
		{
			KoniecAkcji ();
		}
	}

	public void Zjedzony()
	{
		if (StoreManager.instance.EquipItems [5] == 2 && StoreManager.instance.AchivZdobyte [4] == false) 
		{
			LewelSpawn.instance.ZdobytyAchivment (4);
		}
		CameraT.instance.Przyblizenie=8;
		MamGo = true;
		AnimSczeki.SetBool("Zjadaj",true);
		LookAtTarget.enabled=true;
		LookAtTarget.target=cel;
		CarControler samochod = CarControler.instance;
		samochod.carSprity.transform.parent = null;
		samochod.carSprKola.SetActive (true);
		samochod.carSprity.transform.parent = Wgebie;
		tocoZjadam = samochod.carSprity;
		samochod.carSprity.SetActive (true);
		PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff,Wgebie.position,Quaternion.identity);
		samochod.carSprity.transform.localPosition = Vector3.zero;
		samochod.carSprity.transform.localEulerAngles = Vector3.zero;
		if (_tween != null)
			_tween.destroy ();
		Go.defaultEaseType=GoEaseType.ElasticOut;
		_tween=Go.to(target,4,new GoTweenConfig().position(celZjadaj.position));
	}

	public void ZjedzonyMebel(Transform mebel)
	{
		print("zjedzonyMebel");
		bylMebel = true;
		MamGo = true;
		AnimSczeki.SetBool ("Zjadaj", true);
		LookAtTarget.enabled = true;
		LookAtTarget.target = cel;
		// The furniture's old parent is kept so that KoniecZjadania can put it back, and its body
		// turns kinematic so physics does not move it while it sits at Wgebie.
		ParentMebla = mebel.parent.gameObject;
		mebel.parent = Wgebie;
		mebel.localPosition = Vector3.zero;
		mebel.localEulerAngles = Vector3.zero;
		mebel.GetComponent<Rigidbody2D> ().isKinematic = true;
		tocoZjadam = mebel.gameObject;
		if (_tween != null)
			_tween.destroy ();
		Go.defaultEaseType=GoEaseType.ElasticOut;
		_tween=Go.to(target,4,new GoTweenConfig().position(celZjadaj.position));
		StartCoroutine (PoczekajSek());
	}

	IEnumerator PoczekajSek()
	{
		yield return new WaitForSeconds(0.7f);
		CameraT.instance.Target = Master.instance.Player.transform;
	}

	void KoniecAkcji()
	{
		CameraT.instance.Przyblizenie = 0;
		CameraT.instance.Target=Master.instance.Player.transform;
		LookAtTarget.enabled = true;
		AnimSczeki.SetBool("atak",false);
		if (_tween != null)
			_tween.destroy ();
		Go.defaultEaseType=GoEaseType.QuadInOut;
		// The target returns to its rest position in 0.5 s, and only then does Koniec clear
		// wAtaku, so Update cannot start a new attack before that.
		_tween=Go.to(target,0.5f,new GoTweenConfig().localPosition(new Vector3(2,3,0)).onComplete(c=>
			{
				Koniec ();
			}));
	}
	void Koniec()
	{
		wAtaku = false;
	}

	public void KoniecZjadania()
	{
		tocoZjadam.SetActive (false);
		// Furniture goes back to its parent with physics on and all catch flags cleared, and dalej
		// then ends the attack with MamGo false; a car is destroyed instead.
		if (bylMebel) 
		{
			tocoZjadam.transform.parent = ParentMebla.transform;
			tocoZjadam.GetComponent<Rigidbody2D> ().isKinematic = false;
			AnimSczeki.SetBool("Zjadaj",false);
			AnimSczeki.SetBool("atak",false);
			MamGo = false;
			bylMebel = false;
			CameraT.instance.Przyblizenie = 0;
			LookAtTarget.target = Master.instance.Player.transform;
			LookAtTarget.enabled = true;
			print ("dupka");
			dalej ();
		} else
		{
			Destroy(tocoZjadam.gameObject);
		}
	}

	public void StopaBoom()
	{
		if (OdlOdPlay < 15) 
		{
			// Footstep effects apply only within 15 units: at 5 units the shake strength is 0.2
			// and the volume is 1-5/15, about 0.67.
			CameraT.instance.Shake(1f/OdlOdPlay,1f);
			AudioManager.instance.Audio3FromString("StopaGodzilla",Random.Range(0.89f,1.23f),1-OdlOdPlay/15);
		}
	}
}
