/*
 * Controls a player car that sits on top of a separate CarController2D component: it reads that
 * component's wheel torque and angle to drive the animator and engine audio, and switches physics
 * state on and off for scripted phases. Start registers the car as player and camera target, and a
 * repeating coroutine snaps the wheel objects back onto anchor transforms when they drift.
 * StopMeta and StopPlayAnim park the car and make its body and wheels kinematic triggers, while
 * Odpal reverses those settings and StartCamSetup restores camera and speed values. GdyZabity
 * handles death by replacing the car's parent object with a pooled marker, and
 * OdradzaniePoSmierciE runs a one-second respawn. Jumps, hits and the nitro are short coroutines
 * that change values for a moment and then restore them.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class CarControler : MonoBehaviour
{
	public GameObject carSprity;
	public GameObject carSprKola;
	public float Vel;
	public Rigidbody2D Rig;
	public float Angle;
	public float JumpForce = 100;
	public float Speed = 1000;
	public float maxSpeed = 10;
	public float maxSpeedFly = 10;
	public float ForceSpeed = 100;

	//ograniczenia kola tylniego
	public float Min = 170;
	public float Max = 190;
	public float OdlDopuszczKola = 0.5f;
	public float smalJumpForce = 500;
	float vel = 0;
	float AngularSpeed = 0;
	float vel2 = 0;
	float PitchSpeed = 0;
	public float GroundRadious = 0.5f;
	public float OldVelY;
	public float VelocityY;
	public Vector3 OldVel;
	public Vector3 newVel;

	public float OdlK1;
	public float OdlK2;
	public Transform PozKol1;
	public Transform PozKol2;
	public Transform Kolo1;
	public Transform Kolo2;
	public CircleCollider2D koloKOl1;
	public CircleCollider2D koloKOl2;

	/// <summary>
	/// KontTriger - obiekt do kontroli triga z niektórych obiektów - jego rotacja i pozycca sa update co klatkę
	/// </summary>
	public Transform KontTriger;
	public Transform trans;
	public float PorzadanyKont = 180;
	public Transform Groundcheck;
	public Transform GroundcheckTyl;
	public bool graunded;
	public bool GraunPrzod;
	public bool GraundTyl;
	public LayerMask whatIsGround;
	private bool dotyk;
	private bool wSwipie;
	private float move;
	private float moveTouch;
	private float TempMoveTouch;
	private float tempSpeed;

	/// <summary>
	/// /rozwalacz
	/// </summary>
	public GameObject Rozwalacz;
	public GameObject RozwalaczDolCrash;
	public GameObject Zgniatacz;
	public int DlugoscSkoku = 10;
	private float AddSpeed;
	public float CzestotliowscZgniecen = 0.5f;

	public GameObject HiterItemsow;
	public bool bylItemHit;
	public bool Stop;
	public bool hamujTemp;
	/// <summary>
	/// Setting true zeroes ForceSpeed and Speed; setting false writes the fixed values 64 and 1700,
	/// not whatever the fields held before braking, so any earlier tuning of them is overwritten.
	/// </summary>
	public bool hamuj
	{
		get{return hamujTemp;}
		set{
			hamujTemp = value;
			if(!hamujTemp)
			{
				this.ForceSpeed = 64;
				this.Speed = 1700;
			}
			else
			{
				this.ForceSpeed = 0;
				this.Speed = 0;
			}
		}
	}
	public Transform Kontener;
	public Animator Anim;
	public Transform OutPoz;
	public AudioClip AudioStartEngine;


	public float SkalaWdol = 3;
	public Transform RozwalaczZdez;
	public GameObject[] Trails;
	public bool inPowerUp;
	public float DodakowaMoc;
	public GameObject RozwalaczKill;
	IEnumerator Start ()
	{
		// When this Master counter equals 1, setup waits one second before the car registers
		// itself as the player and camera target; trans is set first, as the physics steps use it.
		trans = transform;
		if (Master.instance.PointsOdAktywacjiMozliwosciPrzelaczania == 1)
			yield return new WaitForSeconds(1f);
		Master.instance.JestemSamochodem = true;
		this.graunded = false;
		Master.instance.Player = trans;
		CameraT.instance.Target = trans;
		StartCoroutine(CoSekunda());
		this.Kontener.gameObject.SetActive(true);
		
		// InCar is moved under the parent of the CarController2D object, so from here on it
		// follows that hierarchy rather than this transform.
		this.InCar.transform.parent = this.CArControl2dSkr.transform.parent.transform;
		yield return null;
		yield return null;
		yield return null;
		
		GetComponent<AudioSource>().mute = false;
	}
	/// <summary>
	/// Assigned in OnEnable, so it points at whichever CarControler was enabled most recently;
	/// OnDisable leaves it unchanged, so it still refers to this component after it is disabled.
	/// </summary>
	public static CarControler instance;
	void OnEnable()
	{
		instance = this;
	}	
	void OnDisable()
	{
		
	}
	void OnDestroy()
	{
		
	}
	public float Przyspiesznie; 
	public bool Zabity;
	public Transform InCar;
	public CarController2D CArControl2dSkr;
	public NewCarControll NewCarContSkr;
	public Transform[] KolaTrans;
	public float[] OdlKola;
	public float MaxOdlKola = 1;
	public AudioSource OponaAudio;
	/// <summary>
	/// After a one-second delay, this runs every half second while the object is active. It
	/// measures each wheel object's distance from its anchor in KolaTrans (index 0 front, 1 back)
	/// into OdlKola. When a distance exceeds MaxOdlKola, both the wheel object and its pivot are
	/// placed on the anchor. Example: with MaxOdlKola 1, a front wheel 1.3 units from KolaTrans[0]
	/// is teleported back.
	/// </summary>
	IEnumerator CoSekunda()
	{
		yield return new WaitForSeconds(1);
		while(gameObject.activeSelf)
		{
			OdlKola[0] = Vector3.Distance(KolaTrans[0].position,CArControl2dSkr.FrontWheelObj.position);
			OdlKola[1] = Vector3.Distance(KolaTrans[1].position,CArControl2dSkr.BackWheelObj.position);
			if(OdlKola[0] > MaxOdlKola)
			{
				CArControl2dSkr.FrontWheelObj.position = KolaTrans[0].position;
				CArControl2dSkr.FrontWheel.WheelPivot.position = KolaTrans[0].position;
			}
			if(OdlKola[1] > MaxOdlKola)
			{
				CArControl2dSkr.BackWheelObj.position = KolaTrans[1].position;
				CArControl2dSkr.BackWheel.WheelPivot.position = KolaTrans[1].position;
			}
			yield return new WaitForSeconds(0.5f);
		}
	}
	float VelSmotg = 0;
	public float PitczSmoth = 0;
	public bool PiczEngine = true;
	public Transform LufaCzolg;
	public Transform CzolgPocisk;
	public AudioClip pociskAudio;
	void Update ()
	{
		Anim.SetFloat("angle",CArControl2dSkr.AngleMy);
		Vel = Rig.velocity.x;
		// Each pair holds the previous frame's value and this frame's value, so vertical speed and
		// velocity can be compared across one frame.
		OldVelY = VelocityY;
		VelocityY = Rig.velocity.y;
		OldVel = newVel;
		newVel = Rig.velocity;
		// The pitch is driven by the back wheel's current torque.
		float torque = CArControl2dSkr.BackWheel.CurWheelTorque;
		float Pitch2 = 1f;
		
		// A torque above 1 gives 0.8 + torque/15 when PiczEngine is set, and otherwise leaves 1; a
		// torque of 1 or less gives 0.3. Example: torque 6 gives 0.8 + 0.4 = 1.2.
		if(torque > 1)
		{
			if(PiczEngine)
			Pitch2 = 0.8f + (torque/15);
		}
		else
		{
			Pitch2 = 0.3f;
		}
		
		// VelSmotg carries SmoothDamp's velocity between frames, and the 0.3-second smoothing time
		// makes the pitch glide toward its target instead of jumping to it.
		PitczSmoth = Mathf.SmoothDamp(PitczSmoth,Pitch2,ref VelSmotg,0.3f);
		GetComponent<AudioSource>().pitch = PitczSmoth;
		// Tyre audio is unmuted when horizontal speed is below 0.1, including reversing, while
		// torque is positive and the NewCarControll is not stopped. It is muted once speed passes
		// 1. Between 0.1 and 1 the state is left as it was, so the sound does not flicker around
		// one threshold.
		if(this.newVel.x  < 0.1f && torque > 0 && OponaAudio.mute && !NewCarContSkr.Stop)
		{
			OponaAudio.mute = false;
		}
		else if(this.newVel.x  > 1 && !OponaAudio.mute)
		{
			OponaAudio.mute = true;
		}
	}
	void FixedUpdate()
	{
		// KontTriger copies the car's pose in every physics step, so triggers on it move with the
		// body.
		if(KontTriger != null)
		{
			KontTriger.position = trans.position;
			KontTriger.rotation = trans.rotation;
		}
	}
	IEnumerator RozwalaczSek()
	{
		Rozwalacz.SetActive(true);
		yield return new WaitForSeconds (0.3f);
		Rozwalacz.SetActive(false);
	}
	/// <summary>
	/// The jump animator flag stays on only until the end of the frame. The velocity change waits
	/// for the next fixed step and replaces the vertical speed with JumpForce rather than adding to
	/// it, keeping the horizontal speed.
	/// </summary>
	IEnumerator Jump()
	{
		StartCoroutine(RozwalaczSek());
		Anim.SetBool("jump",true);
		yield return  new WaitForEndOfFrame();
		Anim.SetBool("jump",false);
		yield return new WaitForFixedUpdate();

		//podskok

		Rig.velocity = new Vector2(Rig.velocity.x,JumpForce);
	}
	/// <summary>
	/// The vertical speed is forced to -10 first. Master.Wdol is then called one unit below PozKol1
	/// when moving right, below PozKol2 when moving left, or below the car itself when the x
	/// velocity is exactly zero. After 0.01 seconds, an extra downward force of 100 is applied.
	/// </summary>
	IEnumerator JumpDown()
	{
		Rig.velocity = new Vector2(Rig.velocity.x,-10);

		if(Rig.velocity.x > 0)
		{
			Master.instance.Wdol(new Vector2(PozKol1.position.x,PozKol1.position.y - 1),SkalaWdol);
		}
		else if(Rig.velocity.x < 0)
		{
			Master.instance.Wdol(new Vector2(PozKol2.position.x,PozKol2.position.y - 1),SkalaWdol);
		}
		else if(Rig.velocity.x == 0)
		{
			Master.instance.Wdol(new Vector2(trans.position.x,trans.position.y - 1),SkalaWdol);

		}

		yield return new WaitForSeconds(0.01f);
		Rig.AddForce(new Vector2(0,-100));
	}
	/// <summary>
	/// The car is pushed down with a force of 50 on every frame for as long as RozwalaczDolCrash
	/// stays active. The loop does not deactivate it, so the loop ends only when other code turns
	/// it off. Zgniatacz's name is "10" during the loop and "2" afterwards.
	/// </summary>
	IEnumerator JumpDownCrash()
	{
		Rig.velocity = new Vector2(Rig.velocity.x,-10);
		RozwalaczDolCrash.SetActive(true);
		Zgniatacz.name = "10";
		AudioManager.instance.Audio2S(Master.instance.Audio_WhipDown,Random.Range(0.89f,1.21f),1f);
		while(RozwalaczDolCrash.activeSelf)
		{
			Rig.AddForce(new Vector2(0,-50));
			yield return null;
		}
		RozwalaczDolCrash.SetActive(false);
		Zgniatacz.name = "2";	
	}
	/// <summary>
	/// The given collider becomes a trigger for four fixed steps. On each step it is pinned to
	/// PozKol1 if it is koloKOl1, or to PozKol2 for any other collider, and then it is made solid
	/// again.
	/// </summary>
	IEnumerator WylNaChwileKol(CircleCollider2D kol)
	{
		kol.isTrigger = true;
		float kroki = 0;
		while(kroki < 4)
		{
			kroki ++;
			
			if(kol == koloKOl1)
			{
				kol.transform.position = PozKol1.position;	
			}
			else
			{
				kol.transform.position = PozKol2.position;
			}
			
			
			yield return new WaitForFixedUpdate();
		}
		kol.isTrigger = false;
	}
	/// <summary>
	/// This schedules something only if HiterItemsow is already active; after CzestotliowscZgniecen
	/// seconds it is set active.
	/// </summary>
	public void HitniecieItmem()
	{
		if(HiterItemsow.activeSelf)
		{
			StartCoroutine(HitniecieItmeaE());
		}
	}
	IEnumerator HitniecieItmeaE()
	{
		yield return new WaitForSeconds(CzestotliowscZgniecen);
		HiterItemsow.SetActive(true);
	}
	public void Hit()
	{
		
		StartCoroutine(HitE());
	}
	/// <summary>
	/// ForceSpeed goes negative and a force of (-2000, 200) pushes the body back and up. Two frames
	/// later ForceSpeed and Speed are set to the fixed values 65 and 1700, not to the values they
	/// held before the hit.
	/// </summary>
	IEnumerator HitE()
	{
		
		this.ForceSpeed = -60;
		GetComponent<Rigidbody2D>().AddForce(new Vector2(-2000,200));;
		yield return null;
		yield return null;
		this.ForceSpeed = 65;
		this.Speed = 1700;

	}
	public void PowerUpNitro()
	{
		// The inPowerUp guard keeps nitro runs from overlapping; a second run would otherwise save
		// the boosted values as the old ones and restore them at the end.
		if(!inPowerUp)
		{
			StartCoroutine(PowerUpNitroE());

		}

	}
	IEnumerator PowerUpNitroE()
	{
		inPowerUp = true;
		AudioManager.instance.Audio3S(Master.instance.Audio_Zebrane,1,1);
		AudioManager.instance.Audio4S(Master.instance.Audio_Boost1,1);
		RozwalaczKill.SetActive(true);
		float oldAcceleration = CArControl2dSkr.Acceleration;
		float oldMaxSpeed = CArControl2dSkr.MaxSpeed;
		float oldDeadZoneX = CArControl2dSkr.AngularControlSettings.DeadZoneAngle.x;
		float oldDeadZoneY = CArControl2dSkr.AngularControlSettings.DeadZoneAngle.y;
		float oldMuAngularForce = CArControl2dSkr.MuAngularForce;

		// Acceleration rises by half (for example 10 becomes 15), and MaxSpeed becomes 20 whatever
		// it was. All five saved values are restored after one second.
		CArControl2dSkr.Acceleration = oldAcceleration+oldAcceleration/2;
		CArControl2dSkr.MaxSpeed = 20;
		CArControl2dSkr.AngularControlSettings.DeadZoneAngle.x = 10;
		CArControl2dSkr.AngularControlSettings.DeadZoneAngle.y = 350;
		CArControl2dSkr.MuAngularForce = 5;
		yield return  new WaitForSeconds(1);
		CArControl2dSkr.Acceleration = oldAcceleration;
		CArControl2dSkr.MaxSpeed = oldMaxSpeed;
		CArControl2dSkr.AngularControlSettings.DeadZoneAngle.x = oldDeadZoneX;
		CArControl2dSkr.AngularControlSettings.DeadZoneAngle.y = oldDeadZoneY;
		CArControl2dSkr.MuAngularForce = oldMuAngularForce;

		inPowerUp = false;
		RozwalaczKill.SetActive(false);

	}
	public void FireCzolg()
	{
		// A shell is spawned from pool "P" at the barrel's position and rotation only when
		// LufaCzolg is assigned.
		if(LufaCzolg != null)
		{
			PoolManager.Pools["P"].Spawn(CzolgPocisk,LufaCzolg.position,LufaCzolg.rotation);
			AudioManager.instance.Audio4S(pociskAudio,Random.Range(0.89f,1.45f));
		}
	}

	public PolygonCollider2D KoliderSpychary; 
	public void StopMeta()
	{
		// When the NewCarControll has Odrzutowiec set, the parent object is destroyed and the
		// player is spawned again from LewelSpawn, 2 units left of the car. trans.position can
		// still be read after Destroy because Unity removes the object at the end of the frame.
		if(NewCarContSkr.Odrzutowiec)
		{
			LewelSpawn.instance.PozPlayerStart.position = trans.position;
			Destroy(gameObject.transform.parent.gameObject);
			LewelSpawn.instance.PozStart.position = new Vector3(trans.position.x - 2,trans.position.y,trans.position.z);
			Master.instance.Player = LewelSpawn.instance.PozStart;

			StoreManager.instance.WlaczEquipItems();
			LewelSpawn.instance.SpamujPlayera();
			PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff,trans.position,Quaternion.identity);

			
		}
		if(KoliderSpychary != null)
		{
			this.KoliderSpychary.isTrigger = true;
		}
		GetComponent<AudioSource>().mute = true;
		NewCarContSkr.Stop = true;
		OponaAudio.mute = true;
		// Input is set to space 1 and vertical 0, and the body and wheels move to layer 0; Odpal
		// restores 0, 1 and layer 14.
		CArControl2dSkr.space = 1;
		CArControl2dSkr.vertical = 0;
		ForceSpeed = 0;
		Speed = 0;
		StartCoroutine(StopPlayAnim());

		Rig.velocity = new Vector2(0,0);
		CameraT.instance.PozXKamery = 2;
		CameraT.instance.PozYKamery = -4;
		CameraT.instance.Przyblizenie = 2.5f;
		gameObject.layer = 0;
		CArControl2dSkr.BackWheelObj.gameObject.layer = 0;
		CArControl2dSkr.FrontWheelObj.gameObject.layer = 0;
	}
	/// <summary>
	/// Speeds are zeroed again after 0.2 seconds along with the velocity. The coroutine then polls
	/// every 0.2 seconds until the NewCarControll reports grounded and plays "przyBazie". It waits
	/// until the vertical speed is no lower than -0.1, widens the camera, and sets the "out" bool.
	/// Three seconds later it disables CarController2D and makes the body and both wheels kinematic
	/// triggers.
	/// </summary>
	IEnumerator StopPlayAnim()
	{
		this.ForceSpeed = 0;
		this.Speed = 0;

		yield return  new WaitForSeconds(0.2f);
		Rig.velocity = new Vector2(0,0);
		this.ForceSpeed = 0;
		this.Speed = 0;
		while(!NewCarContSkr.graunded)
		{
			yield return  new WaitForSeconds(0.2f);
		}
		OponaAudio.mute = true;
		Anim.Play("przyBazie");
		
		while(NewCarContSkr.GetComponent<Rigidbody2D>().velocity.y < -0.1f)
		{
			yield return null;
		}
		yield return  new WaitForSeconds(1f);
		CameraT.instance.PozYKamery = 8;
		CameraT.instance.Przyblizenie = 14;
		
		Anim.SetBool("out",true);
		yield return  new WaitForSeconds(3);
		CArControl2dSkr.enabled = false;
		GetComponent<Rigidbody2D>().isKinematic = true;
		GetComponent<Collider2D>().isTrigger = true;
		CArControl2dSkr.BackWheelObj.GetComponent<Collider2D>().isTrigger = true;
		CArControl2dSkr.FrontWheelObj.GetComponent<Collider2D>().isTrigger = true;
		CArControl2dSkr.BackWheelObj.GetComponent<Rigidbody2D>().isKinematic = true;
		CArControl2dSkr.FrontWheelObj.GetComponent<Rigidbody2D>().isKinematic = true;


		
	}
	/// <summary>
	/// This undoes StopMeta and StopPlayAnim by restoring layer 14, solid colliders, dynamic bodies
	/// and the input values. ForceSpeed and Speed stay at zero until StartCamSetup sets them two
	/// seconds later.
	/// </summary>
	public void Odpal()
	{
		if(KoliderSpychary != null)
		{
			this.KoliderSpychary.isTrigger = false;
		}
		GetComponent<AudioSource>().mute = false;
		Master.instance.JestemSamochodem = true;
		Anim.SetBool("out",false);
		Anim.Play("Player_inCarIdle");
		NewCarContSkr.Stop = false;
		gameObject.layer = 14;
		CArControl2dSkr.enabled = true;
		CArControl2dSkr.BackWheelObj.gameObject.layer = 14;
		CArControl2dSkr.FrontWheelObj.gameObject.layer = 14;
		GetComponent<Collider2D>().isTrigger = false;
		CArControl2dSkr.BackWheelObj.GetComponent<Collider2D>().isTrigger = false;
		CArControl2dSkr.FrontWheelObj.GetComponent<Collider2D>().isTrigger = false;
		CArControl2dSkr.BackWheelObj.GetComponent<Rigidbody2D>().isKinematic = false;
		CArControl2dSkr.FrontWheelObj.GetComponent<Rigidbody2D>().isKinematic = false;
		CArControl2dSkr.space = 0;
		CArControl2dSkr.vertical = 1;
		Rig.isKinematic = false;
		StartCoroutine(StartCamSetup());
	}
	IEnumerator StartCamSetup()
	{
		// The engine-start sound plays after one second; the camera settings and the drive values
		// 65 and 1700 follow one second after that.
		yield return  new WaitForSeconds(1f);
		AudioManager.instance.Audio2S(AudioStartEngine,1f,1f);
		yield return  new WaitForSeconds(1f);
		CameraT.instance.SpeedZoom = 0.4f;
		CameraT.instance.PozXKamery = 7.5f;
		CameraT.instance.PozYKamery = 0;
		CameraT.instance.xSmooth = 3.5f;
		CameraT.instance.Ramka = false;
		CameraT.instance.PozYPrzed = 5;
		CameraT.instance.YTime = 0.4f;
		CameraT.instance.MocPRzyblizenia = 1f;
		CameraT.instance.Przyblizenie = 0f;
		this.ForceSpeed = 65;
		this.Speed = 1700;
	}
	public void GdyZabity()
	{
		// Stop, Zabity and JestemSamochodem gate the whole handler, and Zabity is set inside it,
		// so repeated calls in the same life do nothing. If single-use item 3 is set, it is
		// cleared and the array is saved.
		if(!Stop  && !Zabity && Master.instance.JestemSamochodem)
		{
			
			if(StoreManager.instance.SingleUseIrems[3])
			{
				StoreManager.instance.SingleUseIrems[3] = false;
				Save.SaveBoolArray("SingleUseIrems",StoreManager.instance.SingleUseIrems);
				Master.instance.KamiezlkaKul = false;
				
			}
			Master.instance.JestemMartwy = true;
			Zabity = true;
			LewelSpawn.instance.GodzilaSkr.speed = 0;
			if(gameObject != null)
			{
				print("!!!!!!!!!!!!!!!!!!!!!!!!!"+gameObject.transform.parent.name+"!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
				LewelSpawn.instance.LastPozPlayer = trans.position;
				// The car's position is saved to LastPozPlayer and PozPlayerStart. The parent
				// object is deactivated and then destroyed, and a Rip marker from pool "P" becomes
				// both the camera target and Master.Player.
				gameObject.transform.parent.gameObject.SetActive(false);


				Transform rip = PoolManager.Pools["P"].Spawn(Master.instance.Rip,trans.position,Quaternion.identity);
				CameraT.instance.Target = rip;
				Master.instance.Player = rip.transform;


				LewelSpawn.instance.PozPlayerStart.position = trans.position;
				Destroy(gameObject.transform.parent.gameObject);
				
			
				
			}
			else
			{
				print("BBBBBBBBLLLLAAAAAAAAAAAAAAAADDDDD!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
				print("BBBBBBBBLLLLAAAAAAAAAAAAAAAADDDDD!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
				print("BBBBBBBBLLLLAAAAAAAAAAAAAAAADDDDD!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
				print("BBBBBBBBLLLLAAAAAAAAAAAAAAAADDDDD!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
				print("BBBBBBBBLLLLAAAAAAAAAAAAAAAADDDDD!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
				print("BBBBBBBBLLLLAAAAAAAAAAAAAAAADDDDD!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
				print("BBBBBBBBLLLLAAAAAAAAAAAAAAAADDDDD!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
				// In this branch the camera zooms to 20 and Master.Koniec is called in place of
				// the marker handling.
				CameraT.instance.Przyblizenie = 20;
				Master.instance.Koniec();
				
			}
		}
	}
	public void OdradzaniePoSmierci()
	{
		StartCoroutine(OdradzaniePoSmierciE());
	}
	/// <summary>
	/// During the one-second respawn, Stop is true, which blocks GdyZabity. GodzilaSkr is halted
	/// with its Rozwalacz off. The PolygonCollider2D is disabled, and the body and wheels are
	/// kinematic with the wheels on layer 0. Afterwards all of these are reversed except
	/// GodzilaSkr's settings.
	/// </summary>
	IEnumerator OdradzaniePoSmierciE()
	{

		Stop = true;
		LewelSpawn.instance.GodzilaSkr.speed = 0;
		LewelSpawn.instance.GodzilaSkr.wAtaku = true;
		LewelSpawn.instance.GodzilaSkr.MamGo = true;
		LewelSpawn.instance.GodzilaSkr.Rozwalacz.SetActive(false);
		PolygonCollider2D dUpa = GetComponent<PolygonCollider2D>();
		dUpa.enabled = false;
		Rig.isKinematic = true;
		CArControl2dSkr.BackWheelObj.gameObject.layer = 0;
		CArControl2dSkr.FrontWheelObj.gameObject.layer = 0;
		CArControl2dSkr.BackWheelObj.GetComponent<Rigidbody2D>().isKinematic = true;
		CArControl2dSkr.FrontWheelObj.GetComponent<Rigidbody2D>().isKinematic = true;
		Anim.Play("Odzywaanie");
		yield return new WaitForSeconds(1);
		
		Master.instance.JestemMartwy = false;
		Stop = false;
		dUpa.enabled = true;
		Rig.isKinematic = false;
		CArControl2dSkr.BackWheelObj.gameObject.layer = 14;
		CArControl2dSkr.FrontWheelObj.gameObject.layer = 14;
		CArControl2dSkr.BackWheelObj.GetComponent<Rigidbody2D>().isKinematic = false;
		CArControl2dSkr.FrontWheelObj.GetComponent<Rigidbody2D>().isKinematic = false;
	}
}
