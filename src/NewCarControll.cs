/*
 * Drives the player car from EasyTouch swipes: handlers subscribed in OnEnable set flags and start
 * coroutines that write the Rigidbody2D velocity directly. Update refreshes the grounded flag, and
 * jumps, drops and nitro act only while it is true. A right swipe turns nitro on through the Gaz
 * setter, which swaps the car script's MaxSpeed and starts a coroutine draining
 * Master.instance.Nitro. Lifting the finger, or running out of nitro, restores the saved speed.
 * wSwipie allows one swipe action per touch until TouchUp clears it.
 */
using UnityEngine;
using System.Collections;

public class NewCarControll : MonoBehaviour {

	private Transform trans;
	public bool Stop;
	public bool graunded;
	public CarController2D CarSkrypt;
	
	bool wSwipie = false;

	public GameObject Rozwalacz;

	public Rigidbody2D Rig;

	public float JumpForce = 40;

	public float GroundRadious = 1 ;
	public Transform[]  GroundCheck;
	
	public LayerMask whatIsGround;

	//nitro
	public ParticleSystem PartikleNitro;
	public AudioSource NitroAudio;
	public GameObject RozwalaczKill;

	public float MaxSpeedGaz = 10;

	float maxSpeedTemp;
	bool Nito;
	bool gazTemp;
	/// <summary>
	/// GazIsOn runs only on a false-to-true change while CarControler.instance.inPowerUp is false,
	/// yet gazTemp still records true when the power-up blocks it. Setting false always calls
	/// GazIsOff, which does nothing unless nitro is actually running.
	/// </summary>
	bool Gaz {
		set {
			if (value) 
			{
				if(!CarControler.instance.inPowerUp)
				if (!gazTemp) {
						GazIsOn();
				}
			}
			else 
			{
				GazIsOff();
			}
			gazTemp = value;
		}
		get { return gazTemp; }
	}


	

	void GazIsOn()
	{
		if(Master.instance.Nitro>0)
		{
			Nito=true;
			// Saved so GazIsOff can put the normal top speed back.
			maxSpeedTemp = CarSkrypt.MaxSpeed;
			CarSkrypt.MaxSpeed = MaxSpeedGaz;
			PartikleNitro.enableEmission = true;
			NitroAudio.mute = false;
			RozwalaczKill.SetActive(true);
		StartCoroutine(NitoOn());
		}
	}
	void GazIsOff()
	{
		if(Nito)
		{
			Nito = false;
			CarSkrypt.MaxSpeed = maxSpeedTemp;
			PartikleNitro.enableEmission = false;
			NitroAudio.mute = true;
			RozwalaczKill.SetActive(false);
		}
	}

	public bool Odrzutowiec = false; 




	/// <summary>
	/// Each wait resumes at most once per frame, so the drain follows the frame rate: at 60 fps,
	/// 0.2 per frame is about 12 units per second.
	/// </summary>
	IEnumerator NitoOn()
	{
		while (Nito)
		{
			yield return new WaitForSeconds(0.01f);
			Master.instance.Nitro-=0.2f;
			if(Master.instance.Nitro<=0){ GazIsOff();}
		}
	}

	/// <summary>
	/// Car choice 4 hides both wheels and sets Odrzutowiec, which blocks swipe-up jumps; it also
	/// clears and saves entry 4 of SingleUseIrems.
	/// </summary>
	IEnumerator Start () 
	{
		if(LewelSpawn.instance.WybranyCarPlayer ==4)
		{
			CarSkrypt.FrontWheelObj.gameObject.SetActive(false);
			CarSkrypt.BackWheelObj.gameObject.SetActive(false);
			Odrzutowiec = true;
			StoreManager.instance.SingleUseIrems[4]=false;
			Save.SaveBoolArray("SingleUseIrems",StoreManager.instance.SingleUseIrems);
		}
		
		trans = transform;
		yield return null;
		Master.instance.Player = trans;
		
		
		
		CameraT.instance.Target=trans;
		
		CarSkrypt.vertical = 1;

		PartikleNitro.enableEmission = false;
		// Replaces any inspector value with the AudioSource on the particle object.
		NitroAudio = PartikleNitro.GetComponent<AudioSource>();
	}
	public bool Dotyk;
	
	
	void OnEnable()
	{
		EasyTouch.On_TouchStart +=On_TouchStart;
		EasyTouch.On_TouchUp +=On_TouchUp;
		
		EasyTouch.On_Swipe +=On_Swipe;
		EasyTouch.On_TouchDown +=On_TouchDown;
	}
	
	void OnDisable()
	{
		EasyTouch.On_TouchStart -=On_TouchStart;
		EasyTouch.On_TouchUp -=On_TouchUp;
		
		EasyTouch.On_Swipe -=On_Swipe;
		EasyTouch.On_TouchDown -=On_TouchDown;
	}
	
	//------------------------------------START EASY TOUCH ACTION----------------------------------------------------------------------//
	void On_TouchDown(Gesture gesture)
	{

	}
	
	void On_TouchStart(Gesture gesture)
	{
		Dotyk= true;
	}
	
	void On_TouchUp(Gesture gesture)
	{
		Dotyk=false;
		if(Gaz) {Gaz=false;}
		
		wSwipie=false;
	}
	
	void On_Swipe(Gesture gesture)
	{
		if(!Stop)
		{
			// Up sets wSwipie only when grounded, so an airborne up swipe can be retried; Down and
			// Right set it even when not grounded, and Left reverses even in the air.
			if (gesture.swipe ==EasyTouch.SwipeType.Up && !wSwipie) 
			{
				if(graunded){ 
					wSwipie =true;
					if(!Odrzutowiec)
					StartCoroutine(Jump());
				}
			}
		else if (gesture.swipe ==EasyTouch.SwipeType.Down && !wSwipie) 
		{
			wSwipie =true;
			if(graunded){ 
						StartCoroutine(JumpDown());
					}
		}
		
		else if (gesture.swipe ==EasyTouch.SwipeType.Right && !wSwipie) 
		{
			wSwipie =true;
					if(graunded){ 
				CarSkrypt.vertical=1;
				Gaz=true;
			}
		}
		else if (gesture.swipe ==EasyTouch.SwipeType.Left && !wSwipie) 
		{
		
			wSwipie =true;
			StartCoroutine(Cofaj());
		}
		}
	}
	
	/// <summary>
	/// Brakes both wheels, then drives in reverse for 0.4 s before returning to forward input.
	/// </summary>
	IEnumerator Cofaj()
	{

		CarSkrypt.Break(CarSkrypt.BackWheel); 
		CarSkrypt.Break(CarSkrypt.FrontWheel);
		CarSkrypt.vertical=-1;
		yield return new WaitForSeconds(0.4f);
		CarSkrypt.vertical=1;
	}

	IEnumerator RozwalaczSek()
	{
		Rozwalacz.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		Rozwalacz.SetActive(false);
		
	}

	/// <summary>
	/// Holds vertical speed at JumpForce for seven physics steps and keeps the starting horizontal
	/// speed. With JumpForce 40 it then tilts the car, drops the vertical speed to 4, and on the
	/// next step sets horizontal speed to SkokFrontForce.
	/// </summary>
	IEnumerator Jump()
	{
		
		
		StartCoroutine(RozwalaczSek());
		
		yield return null;
		
		 int kroki = 7;
		float predkoscX = Rig.velocity.x;
		
		while (kroki>0)
		{
			yield return new WaitForFixedUpdate();
			Rig.velocity = new Vector2(predkoscX, JumpForce);
			kroki--;
			

			
		}
		CarSkrypt.AddAngularForce( -30);
		Rig.velocity = new Vector2( Rig.velocity.x, JumpForce/10);

		yield return new WaitForFixedUpdate();
		Rig.velocity = new Vector2( SkokFrontForce, JumpForce/10);
		
		yield return null;
	}

	public float SkokFrontForce= 10;
	public float SkalaWdol = 3;
	
	IEnumerator JumpDown()
	{
		yield return new WaitForFixedUpdate();
		if(Rig.velocity.x>0)
		{
		// When moving right, the Wdol point is placed ahead: at x=5 with speed 10 it is 5+0.5+2 =
		// 7.5.
		Master.instance.Wdol(new Vector2(trans.position.x+0.5f+Rig.velocity.x/5,trans.position.y), SkalaWdol);
		}
		else if(Rig.velocity.x<0)
		{
			Master.instance.Wdol(new Vector2(trans.position.x,trans.position.y), SkalaWdol);
		}
		else if(Rig.velocity.x==0)
		{
			Master.instance.Wdol(new Vector2(trans.position.x,trans.position.y), SkalaWdol);
			
		}
		
		
		// A short hop (20, then 8 for four steps with JumpForce 40), then a push down of -4 plus a
		// -100 force.
		Rig.velocity = new Vector2( Rig.velocity.x, JumpForce/2);
		
		yield return new WaitForFixedUpdate();
		Rig.velocity = new Vector2( Rig.velocity.x, JumpForce/5);
		
		yield return new WaitForFixedUpdate();
		Rig.velocity = new Vector2( Rig.velocity.x, JumpForce/5);
		
		yield return new WaitForFixedUpdate();
		Rig.velocity = new Vector2( Rig.velocity.x, JumpForce/5);
		yield return new WaitForFixedUpdate();
		Rig.velocity = new Vector2( Rig.velocity.x, JumpForce/5);
		yield return new WaitForFixedUpdate();
		
		yield return new WaitForSeconds(0.05f);
		Rig.velocity = new Vector2( Rig.velocity.x, -JumpForce/10);
		Rig.AddForce(new Vector2(0,-100));
	}
	
	void Update () 
	{
		//  SPRAWDZAM CZY GRACZ DOTYKA ZIEMI  \\
		
		bool graunded1 =Physics2D.OverlapCircle(GroundCheck[0].position,GroundRadious,whatIsGround);
		bool graunded2 =Physics2D.OverlapCircle(GroundCheck[1].position,GroundRadious,whatIsGround);
		// Either of the two check points touching whatIsGround counts as grounded; GroundCheck
		// needs at least two entries.
		if(graunded1 || graunded2 )
		{
			graunded = true;
		}
		else
		{
			graunded = false;
		}
	}

	void FixedUpdate () 
	{        if(Odrzutowiec)
		{
			
		}
	}
	
	
	
}
