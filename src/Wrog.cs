/*
 * Drives a 2D enemy that wanders, watches left and right with two raycasting eyes, shoots, takes
 * damage, dies and can be reused from a pool. OnEnable resets all per-life state and starts the
 * wander coroutine. Update's eye rays start a shot cooldown through WylOczkoL and WylOczkoR, which
 * call Strzelaj, and Kierunek turns the body toward that side. Damage arrives through collisions,
 * Dostalem and DostalemStrzal, and Gin marks the enemy dead, swaps its layer and colliders and
 * pays out through DethBonus. Wwiezy switches to base mode: the enemy is registered in Baza, looks
 * both ways, shoots on TimeToShotInW and is despawned by PoSmiercie after death, while enemies
 * outside the base can be revived by Punch.
 */
using UnityEngine;
using System.Collections;
using static ExtensionMethods;

public class Wrog : MonoBehaviour {
	/// <summary>
	/// True once Gin has run; it guards rewards, movement and shooting, and only OnEnable clears
	/// it.
	/// </summary>
	public bool zbity;
	public Animator Anim;
	public Transform Kula;
	public AudioClip KulaSound;
	public Transform Lufa;
	public GameObject impaktHiter;
	
	public Vector3 StartPoz;
	private Quaternion StartRot;
	bool zeSpamowany;
	
	/// <summary>
	/// Full health; LifeTemp holds the current value, is reset to this in OnEnable and is shown as
	/// LifeTemp / Lifee.
	/// </summary>
	public float Lifee = 100;
	public float LifeTemp;
	public bool Poczekaj;
	/// <summary>
	/// Held for the 2 seconds of a Strzelaj attack; every shot path checks it, so attacks never
	/// overlap.
	/// </summary>
	public bool Strzelam;
	public int Nagroda = 1;
	public Transform KrewKont;
	/// <summary>
	/// Seconds an eye stays blind before shooting; the Wwiezy setter overwrites it with 0.1 outside
	/// the base, 5 on level 0, or TimeToShotInW.
	/// </summary>
	public float TimeToShot = 1f;
	public float TimeToShotInW = 0.5f;
	/// <summary>
	/// Signed walk speed; coJAkisCZas may flip its sign after each walk, so the sign gives the
	/// direction of the next walk.
	/// </summary>
	public float predkosc = 10f;
	
	public bool WwiezyTemp;
	public bool WidzeR, WidzeL;
	public int StartKierunek = -1;	
	public int KierunekTemp;									
	Rigidbody2D myRig;
	public GameObject Gun1_FireSprit;

	public Prel myPrel;
	public BoxCollider2D BoxCol;
	/// <summary>
	/// Index 0 is the left-looking eye and index 1 the right one; an eye watches only while its
	/// GameObject is active.
	/// </summary>
	public GameObject[] Oczka;
	public bool Key;
	public bool Zabawa;
	public int RodzajAmmo;
	public AudioClip HaHa, juuu ;
	public Transform OczkaKont;
	Transform OczkoL, OczkoR;
	public LayerMask MaskaWidzi;
	public Transform TutOpis;
	public bool Desantownik;
	public bool SpecialWeapon;
	public wapon Waponskr;
	public bool Laser;
	public AudioClip OberalAudio;
	public Transform pickUpSpam;

	/// <summary>
	/// Resets everything a previous life changed, both for pooled reuse and for Punch's in-place
	/// revive, which calls it directly.
	/// </summary>
	void OnEnable()
	{
		// With hasExited true, OnCollisionEnter2D ignores contacts until the next LateUpdate
		// clears it.
		hasExited = true;
		
		OczkoL = Oczka[0].transform;
		OczkoR = Oczka[1].transform;
		Key = false;
		Gun1_FireSprit.SetActive(false);
		zbity = false;
		impaktHiter.SetActive(false);
		Anim.SetBool("zabity",false);
		Anim.SetBool("Atakuj",false);
		Anim.SetBool("dostalem",false);
		Strzelam = false;
		Poczekaj = false;
		if(Zabawa)Anim.Play("zabawa",0,0);
		else Anim.Play("Idle",0);
		 
		GetComponent<Collider2D>().isTrigger = false;
		// Layer 22 is the live layer; Gin moves the enemy to 27.
		gameObject.layer = 22;
		GetComponent<Collider2D>().enabled = true;
		
		BoxCol.enabled = false;
		LifeTemp = Lifee;
		// Stopping by name first keeps a single wander loop when Punch calls OnEnable on an object
		// that is still active.
		StopCoroutine("coJAkisCZas");
		StartCoroutine("coJAkisCZas");
		
		// Outside the base only the left eye watches; assigning Wwiezy = false also runs the
		// setter, which sets TimeToShot to 0.1.
		if(!Wwiezy)
		{
			Oczka[0].SetActive(true);
			Oczka[1].SetActive(false);	
			Wwiezy = false;
		}
		else 
		{
			Oczka[0].SetActive(true);
			Oczka[1].SetActive(true);
		}
		
		// zeSpamowany is set in Start, so this skips the first enable and clears leftover motion
		// on later ones.
		if(zeSpamowany)
		GetComponent<Rigidbody2D>().velocity = Vector2.zero;
		// Punch saves and restores this counter around its own OnEnable call.
		LiveReviveTemp  = LiveRevive;
	}	
	
	public void WylOczkoL()
	{
		StartCoroutine (WylOczkoLE());
	}
	/// <summary>
	/// Blinds the left eye so Update cannot retrigger it, waits TimeToShot, shoots left unless
	/// already shooting and reopens the eye a second later; the eye is off for TimeToShot + 1
	/// seconds, e.g. 1.1 s outside the base.
	/// </summary>
	IEnumerator WylOczkoLE()
	{
		Oczka[0].SetActive(false);
		
		
		yield return new WaitForSeconds(TimeToShot);
		if(!Strzelam) {
			Kierunek = -1;
			StartCoroutine(Strzelaj());	
		}
		yield return new WaitForSeconds(1f);		
		
		
		Oczka[0].SetActive(true);

	}
	 
	 public void WylOczkoR()
	{
		StartCoroutine (WylOczkoRE());
	}
	/// <summary>
	/// Mirror of WylOczkoLE for the right eye, shooting with Kierunek = 1.
	/// </summary>
	IEnumerator WylOczkoRE()
	{
		Oczka[1].SetActive(false);
		
		
		yield return new WaitForSeconds(TimeToShot);
		if(!Strzelam){
			Kierunek = 1;
			StartCoroutine(Strzelaj());	
		}		
		yield return new WaitForSeconds(1f);
		Oczka[1].SetActive(true);
		 
	}
	 
	/// <summary>
	/// Each active eye casts a 10-unit ray along its own local left or right axis against
	/// MaskaWidzi; any hit starts that eye's cooldown-and-shoot coroutine.
	/// </summary>
	void Update()
	{
		if(Oczka[0].activeSelf)	{
			Vector3 fwd = OczkoL.TransformDirection(new Vector3(-1, 0, 0));
			RaycastHit2D hit = Physics2D.Raycast(OczkoL.position, new Vector2(fwd.x, fwd.y), 10, MaskaWidzi);
			if (null != hit.collider ) {
				Oczka[0].gameObject.SetActive(false);	WylOczkoL();
			}
		}
		
		if(Oczka[1].activeSelf)	{		
			Vector3 fwd = OczkoR.TransformDirection(new Vector3(1, 0, 0));
			RaycastHit2D hit2 = Physics2D.Raycast(OczkoR.position, new Vector2(fwd.x, fwd.y), 10, MaskaWidzi);
			if (null != hit2.collider ) {
				Oczka[1].gameObject.SetActive(false);	WylOczkoR();
			}
		}
	}
	
	/// <summary>
	/// Setting true registers the enemy in Baza.WrogieWbazie and opens both eyes; setting false
	/// sets TimeToShot to 0.1 and leaves only the left eye open.
	/// </summary>
	public bool Wwiezy
	{
		get { return WwiezyTemp; }
		set {
			WwiezyTemp = value;
			if(!WwiezyTemp)	TimeToShot = 0.1f;
			else
			{
				// The getter already returns the new value here, so this acts as a level-0 check
				// that spawns a tutorial marker targeting this enemy.
				if(Wwiezy && Org.instance.LewelAchieved == 0)
				{
					TutOpis = PathologicalGames.PoolManager.Pools["UI"].Spawn(LewelSpawn.instance.BazaTut[2], transform.position, Quaternion.identity);
					TutOpis.gameObject.GetComponent<UIBazaTut>().Target = transform;
				}
				Baza.instance.WrogieWbazie.Add(transform);				
				TimeToShot = 1;
				// Level 0 slows base shooting to 5 s and overwrites TimeToShotInW as well, so
				// later assignments keep 5.
				if(Org.instance.LewelAchieved == 0)
				{
					TimeToShot = 5;
					TimeToShotInW = 5;
				}
				else{
					TimeToShot = TimeToShotInW;
				}

			}
			if(!WwiezyTemp)
			{
				Oczka[0].SetActive(true);
				Oczka[1].SetActive(false);
			}else 
			{
				Oczka[0].SetActive(true);
				Oczka[1].SetActive(true);
			}		
		}	
	}
	/// <summary>
	/// -1 faces the body with y rotation 0 and 1 with y 180; dead enemies are not turned.
	/// </summary>
	public int Kierunek
	{	
		get { return KierunekTemp; }
		set {
			KierunekTemp = value;
			OczkaKont.eulerAngles = new Vector3 (0, 0 , 0);
			if(KierunekTemp == -1 && transform.localEulerAngles.y!= 0 && !zbity) transform.localEulerAngles =  new Vector3 ( transform.localEulerAngles.x,0, transform.localEulerAngles.z );
			else if(KierunekTemp == 1 && transform.localEulerAngles.y!= 180 && !zbity)transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, 180, transform.localEulerAngles.z) ;
			// Resetting OczkaKont after the flip keeps the eye holder at zero world rotation, so
			// turning the body does not turn it.
			OczkaKont.eulerAngles = new Vector3 (0, 0 , 0);		
		}	
	}	
	/// <summary>
	/// Runs after the first OnEnable, but the wander coroutine started there touches myRig only
	/// after its first wait.
	/// </summary>
	void Start()
	{
		myRig = GetComponent<Rigidbody2D>();
		zeSpamowany = true;
		Kierunek = StartKierunek;

	}
	
	
	/// <summary>
	/// Walks at predkosc for a random 0.534–1.23 s, then stops for another such span, keeping
	/// vertical velocity; after each walk predkosc is multiplied by -1 or 1, e.g. 10 becomes -10
	/// and the next walk goes left.
	/// </summary>
	IEnumerator coJAkisCZas()
	{
		while(!zbity)
		{
			yield return new WaitForSeconds(Random.Range (0.534f, 1.23f));
			
			if(!zbity)
			
			myRig.velocity = new Vector2(predkosc , myRig.velocity.y);
			 int znak = -1;
			 if(ExtRandom<bool>.SplitChance()) znak = -1;
			 else znak = 1;
			predkosc *= znak ;
			
			yield return new WaitForSeconds(Random.Range (0.534f, 1.23f));
			
			if(!zbity)
			myRig.velocity = new Vector2(0, myRig.velocity.y);
		}
	}
	/// <summary>
	/// Base bookkeeping runs on every call, but the kill effects and DethBonus run only on the
	/// first, because zbity is set inside that block.
	/// </summary>
	public void Gin()
	{
		if (Wwiezy) {
			Baza.instance.WrogieWbazie.Remove(transform);
			if (!zbity && PlayerClass.instance != null && PlayerClass.instance.BronieDubble[6].activeSelf) ++StoreManager.instance.DUALKill;
			if(Laser)gameObject.SendMessage("WylaczLaser");
		}
		if(!zbity)
		{
			++StoreManager.instance.IlZabWrogow;
			AudioManager.instance.Audio2S(Master.instance.Audio_Hit1 , Random.Range (0.89f , 1.23f),0.5f);
			zbity = true;				
			Anim.SetBool("zabity" , true);
					Anim.Play ("Zabity" , 0 , 0);	
			if(Master.instance.JestemSamochodem && StoreManager.instance.EquipItems[5] == 2 &&
				LewelSpawn.instance.WybranyCarPlayer == 5)	{
					++StoreManager.instance.ROADWORK;}			
				// Layer 27, a disabled main collider and an enabled BoxCol turn the body into a
				// corpse; poczkeaj sets the layer again after 0.4 s.
				gameObject.layer = 27;
				GetComponent<Collider2D>().isTrigger = true;
				GetComponent<Collider2D>().enabled = false;
				BoxCol.enabled = true;
				Oczka[0].SetActive(false);
				Oczka[1].SetActive(false);
				StartCoroutine (poczkeaj());	
				DethBonus();
			if(myPrel != null)
				myPrel.gameObject.SetActive(false);
		}		
		if(TutOpis != null){
			PathologicalGames.PoolManager.Pools["UI"].Despawn(TutOpis);
			TutOpis = null;
		}
	}
	
	public void Smiech()
	{
		// Chooses between laughing and a 0.5 s crossfade to Idle using ExtRandom's Chance(30, 70).
		if(ExtRandom<bool>.Chance(30 , 70))
		{ SmiejSie(); }
		
		else 
		{Anim.CrossFade("Idle",0.5f); }
	}
	
	public void SmiejSie()
	{
		float odleglosc = Vector3.Distance(transform.position , Master.instance.Player.position);
		// Volume is 4 / distance: 0.5 at 8 units and 2 at 2 units.
		float glosnosc = 4 / odleglosc;
		AudioManager.instance.Audio3S(HaHa , Random.Range (0.99f , 1.52f) , glosnosc);
	}
	
	void krzykYuu()
	{
		float odleglosc = Vector3.Distance(transform.position , Master.instance.Player.position);
		float glosnosc = 4 / odleglosc;
		AudioManager.instance.Audio3S(juuu , Random.Range (0.99f , 1.52f) , glosnosc);
	}
	
	/// <summary>
	/// Pays out a kill: hit count and combo, Nagroda coins, then the optional key or super boss,
	/// the desant counter and a base pickup.
	/// </summary>
	public void DethBonus()
	{
		++Master.instance.Hits;

		Master.instance.ComboHitSetup(transform.position);
		
		// Outside the base, rewards of 25 or more are cut to a fifth by integer division, e.g. 30
		// gives 6 and 27 gives 5.
		if(Nagroda < 25) Master.instance.Bonus1Ff(Nagroda,new Vector3(transform.position.x - 0.5f ,transform.position.y + 1,transform.position.z));
		else if(Wwiezy) Master.instance.Bonus1Ff(Nagroda,new Vector3(transform.position.x - 0.5f ,transform.position.y + 1,transform.position.z));
		else Master.instance.Bonus1Ff(Nagroda / 5,new Vector3(transform.position.x - 0.5f ,transform.position.y + 1,transform.position.z));
			
		if(Key){
			if(!Baza.instance.MegaBoss)	PathologicalGames.PoolManager.Pools["Baza"].Spawn (Master.instance.Key ,transform.position, Quaternion.identity);
			else Baza.instance.SpamujSuperBossa();
		}
		if(Desantownik){
			// Cleared before the decrement, so the desant counter drops only once per enemy.
			Desantownik = false;
			--Baza.instance.DesantEnemy;
		}
		if(Wwiezy &&  pickUpSpam != null && ExtRandom<bool>.SplitChance())
			PathologicalGames.PoolManager.Pools["Baza"].Spawn (pickUpSpam,transform.position, Quaternion.identity);

			
		// Rozprysk deactivates the object right after Gin, which stops this coroutine, so the
		// despawn runs only for enemies killed in place.
		if(gameObject.activeSelf && zbity)
			StartCoroutine ( PoSmiercie(  ));
	}
	
	/// <summary>
	/// Only base enemies still active are returned to the Baza pool, 2.7 s after death.
	/// </summary>
	IEnumerator PoSmiercie()
	{
		yield return new WaitForSeconds(0.7f );
		if(gameObject.activeSelf && Wwiezy)
		{
			yield return new WaitForSeconds(2);
			PathologicalGames.PoolManager.Pools["Baza"].Despawn (transform);
		}
	}
	
	IEnumerator poczkeaj()
	{
		yield return new WaitForSeconds(0.4f );
		gameObject.layer = 27;
	}
	
	/// <summary>
	/// Plays the attack once, drops the Atakuj bool on the next frame and holds Strzelam for 2 s as
	/// the shot cooldown.
	/// </summary>
	public IEnumerator Strzelaj()
	{
		if(!zbity && !Strzelam)
		{	
			Strzelam = true;
			Anim.SetBool("Atakuj" , true);
			Anim.Play ("Atak" , 0 , 0);		
			
			yield return null;
			
			Anim.SetBool("Atakuj" , false);
			
			yield return new WaitForSeconds(2 );
			Strzelam = false;
			if(Wwiezy)
				StartCoroutine (StrzelajWPetli());
		}
		
	}
	
	IEnumerator StrzelajWPetli()
	{
		yield return new WaitForSeconds(2 );
	}

	/// <summary>
	/// Fires only while alive; RodzajAmmo is written to LewelSpawn before the spawn, so code
	/// reading it during the spawn sees this enemy's ammo type, and the shot volume is 5 /
	/// distance.
	/// </summary>
	void SpamujKule()
	{
		if(!zbity)
		{
			if(SpecialWeapon)Waponskr.Strzelaj();
			else{
			
			LewelSpawn.instance.RodzajAmmo = RodzajAmmo;
			float odleglosc = Vector3.Distance(transform.position , Master.instance.Player.position);
			AudioManager.instance.Audio2S(KulaSound , 1, 5 / odleglosc);
			
			PathologicalGames.PoolManager.Pools["P"].Spawn (Kula, Lufa.position, Lufa.rotation);
			}
		}
	}
	
	/// <summary>
	/// Set on a handled collision and cleared in every LateUpdate, so OnCollisionEnter2D handles at
	/// most one contact per frame.
	/// </summary>
	public bool hasExited = false;
	Items ItemsTemp;
	void LateUpdate()
	{
		if (hasExited == true) hasExited = false;
	}
	
	void OnCollisionEnter2D(Collision2D other)
	{
		if(!hasExited)
		{
			hasExited = true;
			if(other != null && other != null)
			{
				if(other != null && other.gameObject.layer == 21)
				{
					// Looks up the Items component again only when the colliding object changes.
					if (ItemsTemp == null || ItemsTemp.gameObject != other.gameObject) ItemsTemp = other.gameObject.GetComponent<Items> ();
					if(ItemsTemp != null &&ItemsTemp.OldVel>5)
					{
						 // Items moving faster than 5 deal ten times their Masa, e.g. Masa 3 gives
						 // 30 damage.
						 Dostalem(ItemsTemp.Masa * 10);
					}
				}
				else if(other.gameObject.layer == 14 && !zbity) {if(!Wwiezy){
		StartCoroutine (Punch());
		Gin();}}
				else if(other.gameObject.GetComponent<Rigidbody2D>() != null && other.gameObject.GetComponent<Rigidbody2D>().mass > 2)
				{
					// Any other body heavier than 2 and faster than 5 deals a flat 50 to enemies
					// outside the base.
					if(other.rigidbody.velocity.magnitude > 5 && !Wwiezy)Dostalem(50);
					
				}
			}
		}
	}
	
	
	IEnumerator Punch()
	{
		impaktHiter.SetActive(true);
		yield return new WaitForFixedUpdate();
		if(LiveReviveTemp>0)
		myRig.velocity = new Vector2( 20 , myRig.velocity.y);
		
		// A car rising faster than 10 lifts the enemy with 500, one falling faster than -10 pushes
		// it down with -500, otherwise the lift is 200.
		if(CarControler.instance.VelocityY > 10)
		 myRig.AddForce(new Vector2( 800 , 500));
		else if(CarControler.instance.VelocityY < -10)
		 myRig.AddForce(new Vector2( 800 , -500));
		else myRig.AddForce(new Vector2( 800 , 200));
		
		
		
		if(ExtRandom<bool>.Chance(30 , 70))
		{ krzykYuu(); }
		
		if(LiveReviveTemp == 0)
		{
			yield return new WaitForSeconds(1.4f );
			impaktHiter.SetActive(false);
		}
		else
		{
			yield return new WaitForSeconds(0.4f );
			// OnEnable clears zbity and restores life but resets LiveReviveTemp and zeroes
			// velocity, so both are saved and restored; with LiveRevive 2 the first two knockouts
			// revive the enemy and the third leaves it dead.
			if(LiveReviveTemp>0 && !Wwiezy)
			{
				--LiveReviveTemp ;
				int odrodzenia = LiveReviveTemp;
				Vector2 temp = myRig.velocity;
				impaktHiter.SetActive(false);
				OnEnable();
				LiveReviveTemp = odrodzenia;
				myRig.velocity=temp;
				
			}
		}
	}
	public int LiveRevive;
	public int LiveReviveTemp;
	
	public void Pizgniety()
	{
		StartCoroutine (Punch2());
	}
	/// <summary>
	/// Throws the enemy up-right at (30, 50), with the impact hitter on for 0.4 s.
	/// </summary>
	IEnumerator Punch2()
	{
		impaktHiter.SetActive(true);
		yield return new WaitForFixedUpdate();
		
		myRig.velocity = new Vector3(30,50);
		yield return new WaitForSeconds(0.4f );
		impaktHiter.SetActive(false);
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		// Gin sets zbity first, which blocks a second trigger from splashing the same enemy again.
		if( other != null && other.gameObject.layer == 9 && !zbity){Gin();Rozprysk();}
	}
	
	/// <summary>
	/// Subtracts damage while life remains, shows the hurt animation and updates a health bar; e.g.
	/// Lifee 100 and a 30 hit leave 70 and show 0.7. Any call at zero or below goes to Gin, which
	/// ignores repeats.
	/// </summary>
	public void Dostalem(float obrazenia)
	{
		if(LifeTemp > 0)
		{	
			LifeTemp-=obrazenia;
			if(Wwiezy && OberalAudio != null && ExtRandom<bool>.SplitChance())
			AudioManager.instance.Audio3S(OberalAudio , Random.Range(0.89f, 1.26f) , 1f);
			Anim.SetBool("dostalem" , true);
			// Poczekaj keeps a single two-frame reset running when hits repeat.
			if(!Poczekaj && gameObject.activeSelf)
			StartCoroutine( poczkeajChwile());
			// The first hit borrows a bar from Master.Preloadry at idPrel; toggling it off and on
			// reactivates it before the new fraction is shown.
			if(myPrel == null){
				myPrel = Master.instance.Preloadry[Master.instance.idPrel];
				Master.instance.PrelShow();
			
			}
			myPrel.gameObject.SetActive(false);
			myPrel.gameObject.SetActive(true);
			myPrel.PokazZycie(LifeTemp/Lifee , transform);
			
		}
		if(LifeTemp <= 0)	Gin();
	}
	
	IEnumerator poczkeajChwile()
	{
		 Poczekaj = true;
		yield return null;
		yield return null;
		Anim.SetBool("dostalem" , false);
		Poczekaj = false;
	}
	
	/// <summary>
	/// After TimeToShot, tries to shoot right every 0.1 s while the player stays within 2 units
	/// vertically, e.g. y 3 to 7 for an enemy at 5; the check runs before the wait, so one more
	/// attempt follows once the player leaves.
	/// </summary>
	public IEnumerator widzeRight()
	{
		
		WidzeR = true;
		WidzeL = false;
		print ("PRawoo");
	
		bool koniec = false;
		yield return new WaitForSeconds(TimeToShot);
		while(!koniec)
		{
			if(Master.instance.Player.position.y + 2 < transform.position.y || Master.instance.Player.position.y - 2 > transform.position.y)
			 {koniec = true; WidzeR = false;}
			yield return new WaitForSeconds(0.1f);
			if(!Strzelam) {
			Kierunek = 1;
			StartCoroutine(Strzelaj());	
			}
		}
	}
	
	/// <summary>
	/// Same loop as widzeRight, facing left and clearing WidzeL.
	/// </summary>
	public IEnumerator widzeLeft()
	{
		
		WidzeR = false;
		WidzeL = true;
	
		bool koniec = false;
		yield return new WaitForSeconds(TimeToShot);
		while(!koniec)
		{
			if(Master.instance.Player.position.y + 2 < transform.position.y || Master.instance.Player.position.y - 2 > transform.position.y)
			 {koniec = true; WidzeL = false;}
			yield return new WaitForSeconds(0.1f);
			if(!Strzelam){
				Kierunek = -1;
				StartCoroutine(Strzelaj());	
			}	
		}
	}
	
	/// <summary>
	/// Applies no damage itself; when a shot exceeds the remaining life, Punch3 knocks the living
	/// enemy away from the player.
	/// </summary>
	public void DostalemStrzal(float obrazenia)
	{
		if(obrazenia > LifeTemp && !zbity)
		StartCoroutine (Punch3());
	}
	IEnumerator Punch3()
	{
		
		yield return new WaitForFixedUpdate();
		// Equal x positions get no force.
		if(Master.instance.Player.position.x > transform.position.x)
		myRig.AddForce(new Vector2( -800 , 200));
		else if(Master.instance.Player.position.x < transform.position.x)
		 myRig.AddForce(new Vector2( 800 , 200));
		 
		 if(ExtRandom<bool>.Chance(30 , 70))
		{ krzykYuu(); }
	}
	
	/// <summary>
	/// Hides the borrowed health bar when the enemy is despawned.
	/// </summary>
	void OnDespawned()
	{
		if(myPrel != null)myPrel.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// The sound and blood particles come from AudioManager and the P pool, so they still play
	/// after this object is deactivated.
	/// </summary>
	void Rozprysk()
	{
		if(myPrel != null)myPrel.gameObject.SetActive(false);
		if(Wwiezy)
		++StoreManager.instance.GRENADEExp;
		// Gin has paid DethBonus; deactivating stops the despawn coroutine it started.
		gameObject.SetActive(false);
		AudioManager.instance.Audio3FromString("ZombiSmash", Random.Range (0.89f , 1.56f) , 1);
		PathologicalGames.PoolManager.Pools["P"].Spawn (Master.instance.PartikleBigKrew,transform.position, Quaternion.identity);
	}
	
}
