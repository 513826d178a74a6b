/*
 * Moves a hovering enemy by physics. FixedUpdate steers the rigidbody toward StartPoz raised by
 * PozTemp, and Update smooths PozTemp and the rotation toward targets that CoJakisCZas picks again
 * every speedCoJakisCZas seconds or so. With JestemUfo true it draws a beam down to FinishPunkt,
 * and Wciagaj, started from UfoWykrywacz, pulls ObjektWciagany up the beam while downward swipes
 * push the target back down. With JestemUfo false it tracks the ground height and moves StartPoz
 * right while Widzi is set. A hard impact, or a trigger on layer 9, deactivates it and spawns
 * debris, effects and a reward.
 */
using UnityEngine;
using System.Collections;

public class UfoRay : MonoBehaviour {
	
	public float RotFloat=10;
	float vel=0.001f;
	float vel2=0.001f;
	float RotTemp,RotTempFloat,PozTemp;
	/// <summary>
	/// A sign of -1 or 1 that flips the vertical offset and, for the ground-following mode, chooses
	/// the hover height.
	/// </summary>
	public int Kietunek=-1;
	public float offsetMove=1.23f;
	public float offsetMoveY=1.23f;
	public Vector3 StartPoz; 
	public Transform UfoSkrawki;
	public BoxCollider2D BoxKol;
	public bool Wsysam;

	public Rigidbody2D ObjektWciagany;
	public bool Wciagam;
	bool bylDzwik;
	public Rigidbody2D Rig;

	/// <summary>
	/// Downward swipes counted during the current pull; Wciagaj resets it to zero.
	/// </summary>
	public int IloscSwipow;

	public int Nagroda=20; 

	public bool JestemUfo=true;

	public tk2dSprite Linia;
	public Transform PozStart;
	public Transform trans;
	public Transform FinishPunkt;
	public LayerMask LayerCelWidzi;
	bool wSwipie;


	public float speedPoz=1;
	public float speedRot=1;
	public float speedCoJakisCZas=1;
	public float SpeedHeli=5;

	public  Vector3 PozToMove;
	Vector3 PozToMoveTemp;
	 float ofestRAndY;
	public float PozZiemiaY;
	float LastY;
	float SpeedHeliTemp;
	public bool Widzi;

	/// <summary>
	/// This loop never exits by itself. Deactivating the object stops it, and OnEnable starts it
	/// again.
	/// </summary>
	IEnumerator CoJakisCZas () {
		yield return null;
		while(true){
			RotTempFloat=UnityEngine.Random.Range(-RotFloat,RotFloat);
			float RandOff=UnityEngine.Random.Range(-offsetMove,offsetMove);
			PozToMoveTemp=new Vector3(PozToMove.x+RandOff,PozToMove.y+ofestRAndY,0);
			if(ExtRandom<bool>.SplitChance()){
				Kietunek=-1;
			} else {
				Kietunek=1;
			}

		// Fallback ground height, used when the downward ray finds nothing other than this body's
		// own collider.
		PozZiemiaY=-3;
		
			if(!JestemUfo){
				Vector3 downDirection = PozStart.TransformDirection(new Vector3(0,-1,0));
				RaycastHit2D hit = Physics2D.Raycast(PozStart.position, new Vector2(downDirection.x,downDirection.y) ,2000,LayerCelWidzi.value);
				if(hit != null && hit.collider != null &&hit.collider != gameObject.GetComponent<Collider2D>()){
					
					PozZiemiaY=hit.point.y;
				}
				// Kietunek -1 hovers 2 units above the ground; otherwise it hovers offsetMoveY
				// above it.
				if(Kietunek==-1){
				
			ofestRAndY=PozZiemiaY+2;
				} else {
					
					ofestRAndY=PozZiemiaY+offsetMoveY;
					
				}
				float Kamered=0;
				if(Master.instance!=null){
				// Kamered is the screen x as a fraction of the width. Past 0.9, near the right
				// edge, movement stops and the later speed is halved (SpeedHeli 5 gives 2.5).
				Kamered=Master.instance.Kamera.WorldToScreenPoint(transform.position).x/Screen.width;

					if(Kamered>0.9f && Widzi){
						Widzi=false;
						SpeedHeliTemp=SpeedHeli/2;

					}
				}

				if(Master.instance!=null){
				// Movement resumes once the body is less than 50 units right of the player and
				// back inside 0.9 of the screen.
				if(Master.instance.Player!=null &&Master.instance.Player.position.x+50>trans.position.x && !Widzi){
					if(Kamered<0.9f){
						Widzi=true;
					}
				}
					
					if(Widzi && Master.instance.Player!=null ){
						// When the player has passed it, the speed doubles (5 gives 10). Only
						// OnEnable resets SpeedHeliTemp to SpeedHeli.
						if(Master.instance.Player.position.x>trans.position.x){
							SpeedHeliTemp=SpeedHeli*2;}
					}
				}
			} 

// The wait varies by -0.1 to 0.2 s around speedCoJakisCZas.
float RandTime=UnityEngine.Random.Range(-0.1f,0.2f);
			yield return new WaitForSeconds(speedCoJakisCZas+RandTime);
				
				
			}


		
	}
	private Rigidbody2D myRig;
	void Start () {
	
		myRig=GetComponent<Rigidbody2D>();
		trans=transform;
	}
	void OnEnable () {
		Wsysam=false;
		ObjektWciagany=null;
		Wciagam=false;
		Wsysam=false;
		Widzi=false;
		bylDzwik=false;
		SpeedHeliTemp=SpeedHeli;
		StartPoz=transform.position;

		StartCoroutine(CoJakisCZas());
		PozToMove=StartPoz;
		PozToMoveTemp=PozToMove;
		EasyTouch.On_TouchUp+=On_TouchUp;
		EasyTouch.On_Swipe+=On_Swipe;
		
	}

	void FixedUpdate () {
		
		// move
		Vector3 tager=new Vector3(StartPoz.x,StartPoz.y+PozTemp,0);
		
		Vector3 distance = tager - trans.position;
		float distancemag = distance.magnitude;
		Vector3 direction = (tager - transform.position).normalized;
		// The speed grows with the distance to the target and is capped at 70. At 3 units away the
		// body moves at 3 units/s, so it eases in as it arrives.
		float moveSpeed=Mathf.Clamp(distancemag*1,0,70);
		myRig.velocity=new Vector2(direction.x, direction.y) * moveSpeed;
	}
	void Update () {
		RotTemp=Mathf.SmoothDamp(RotTemp,RotTempFloat,ref vel, speedRot);
		if(JestemUfo){
	
			// UFO bobbing: with RotTempFloat 7.5 and Kietunek -1, PozTemp heads to -1.5.
			PozTemp=Mathf.SmoothDamp(PozTemp,RotTempFloat/5*Kietunek, ref vel2, speedPoz);
		} else {
			
			// This target is a ground-based height. FixedUpdate adds it to StartPoz.y.
			PozTemp=Mathf.SmoothDamp(PozTemp,ofestRAndY, ref vel2, speedPoz);
			
			if(Widzi){
				StartPoz=new Vector3(StartPoz.x+SpeedHeliTemp*Time.deltaTime,StartPoz.y,StartPoz.z);
			}
				
		

		}
		myRig.rotation=RotTemp;
		if(JestemUfo){
			RysowanieLini(PozStart.position,FinishPunkt.position);
			Vector3 downDirection = PozStart.TransformDirection(new Vector3(0,-1,0));
			// The beam ray reaches 15 units. While Wsysam is set, the endpoint is left for Wciagaj
			// to move.
			RaycastHit2D hit = Physics2D.Raycast(PozStart.position, new Vector2(downDirection.x,downDirection.y) ,15,LayerCelWidzi.value);
			if(null!=hit && hit.collider != null &&hit.collider != gameObject.GetComponent<Collider2D>()){
				
				if(!Wsysam){
					FinishPunkt.position=new Vector3(hit.point.x,hit.point.y,0);
				}
			}else {
				
				if(!Wsysam){
					FinishPunkt.localPosition=new Vector3(0,-15,0);
				}
			
			}
		}
	}

public float Odleglosc;
	/// <summary>
	/// Centers the Linia sprite between the two points, turns it to their direction and stretches
	/// it to their length. For (0,0) to (0,-4) the centre is (0,-2), the angle is -90 and the scale
	/// is (-4,2). Odleglosc also sets the ray length in UfoWykrywacz.
	/// </summary>
	void RysowanieLini (Vector3 poz1,Vector3 poz2) {

		
		Vector3 kierunek =(poz2 - poz1).normalized;   
			Odleglosc =Vector3.Distance(poz2,poz1);
			Vector3 pozLInii = poz1 + (Odleglosc/2) * kierunek;  
			float angle = Mathf.Atan2(kierunek.y,kierunek.x) * Mathf.Rad2Deg; // obliczam kat nachylenia
			Linia.transform.position=pozLInii;
			Linia.transform.eulerAngles=new Vector3(0,0,angle);
			Linia.scale=new Vector2(-Odleglosc *1,2);
	}
	void OnCollisionEnter2D (Collision2D other) { 
		// The impact threshold falls as the mass of CarControler's body rises. With mass 5, OldVel
		// must exceed 15.
		if(other!=null && other.gameObject.layer==14&&
		   CarControler.instance.OldVel.magnitude>20-(CarControler.instance.Rig.mass)
		   ){
			if(!Wsysam || (Wsysam && CarControler.instance.OldVel.magnitude>20-(CarControler.instance.Rig.mass))){
				gameObject.SetActive(false);
				Transform Skrawek =PathologicalGames.PoolManager.Pools["P"].Spawn(UfoSkrawki,trans.position,trans.rotation);
				float offestY=0;
				Vector3 Direction = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y+offestY,0) - trans.position;
				// Direction points from this body toward the other object, so the factor -300
				// throws the debris away from it.
				Skrawek.GetComponent<Rigidbody2D>().AddForce(new Vector2(Direction.x,Direction.y)*-300);
				Skrawek.GetComponent<Rigidbody2D>().angularVelocity=Random.Range(-550,550);

				if(JestemUfo){

					AudioManager.instance.Audio1S(Master.instance.Audio_Explo,Random.Range(0.78f,1.45f));

				} else {

					print("tutaj");
					AudioManager.instance.Audio3FromString("impacttMet",Random.Range(0.78f,1.45f),1);
				}



				
				PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba,transform.position,Quaternion.identity);
				PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff,transform.position,Quaternion.identity);
				Master.instance.Bonus1Ff(Nagroda,new Vector3(transform.position.x-0.5f,transform.position.y+0.3f,transform.position.z));
			}
		}
		// Throttles the crash sound to one play per 0.25 to 1.78 s. The activeSelf check is needed
		// because the branch above may just have deactivated the object, and a coroutine cannot
		// start on an inactive one.
		if(!bylDzwik){
			AudioManager.instance.Audio1S(Master.instance.Audio_MetalCrash1,Random.Range(0.78f,1.45f));

			if(gameObject.activeSelf){
				StartCoroutine(CzekajChwile());
			}
		}
	}

	IEnumerator CzekajChwile () {
		bylDzwik=true;
		yield return new WaitForSeconds(Random.Range(0.25f,1.78f));
		bylDzwik=false;

	}

	void OnTriggerEnter2D (Collider2D other) { 

		if(other.gameObject.layer==9){
			Gin();
		}
	}
		/// <summary>
		/// A layer-9 trigger pays the reward, then swaps the body for debris, effects and a bomb.
		/// </summary>
		void Gin () {
			Master.instance.Bonus1Ff(Nagroda,new Vector3(transform.position.x-0.5f,transform.position.y+0.3f,transform.position.z));
			gameObject.SetActive(false);
			PathologicalGames.PoolManager.Pools["P"].Spawn(UfoSkrawki,trans.position,trans.rotation);
			
			PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba,transform.position,Quaternion.identity);
			PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff,transform.position,Quaternion.identity);
			PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.Bomba,transform.position,Quaternion.identity);
		}
		
	/// <summary>
	/// On each physics step the pulled body's velocity is set toward FinishPunkt, and the endpoint
	/// rises 20/masa units per second while its local y is below -1. With masa 10 it rises 2
	/// units/s, so a climb from -15 takes about 7 s, and each swipe lowers it by 2. The pull ends
	/// when a layer-14 target reaches the top, which costs one Life, or after more than 3 swipes on
	/// one. Other targets end after just over 1 s at the top. A 2 s pause then clears Wsysam so a
	/// new target can be taken.
	/// </summary>
	public IEnumerator Wciagaj () {
		AudioManager.instance.Audio3FromString("UfoWciaganie",Random.Range(0.78f,1.45f),1);


		Wciagam=true;
		FinishPunkt.position=ObjektWciagany.gameObject.transform.position;
		// Centers the endpoint under the body horizontally and keeps its current local depth.
		FinishPunkt.localPosition=new Vector3(0,FinishPunkt.localPosition.y,0);
		float TimzeBreak=0;
		IloscSwipow=0;
		float masa=ObjektWciagany.mass;
		if(ObjektWciagany.gameObject.layer==14){
			// Layer-14 targets use CarControler's mass for the climb rate, not their own.
			masa=CarControler.instance.Rig.mass;
	}
		while(Wciagam && gameObject.activeSelf && ObjektWciagany !=null){
			yield return new WaitForFixedUpdate();

			if(ObjektWciagany!=null){
				ObjektWciagany.velocity=(FinishPunkt.position-ObjektWciagany.transform.position)*500*Time.deltaTime;
			} else {
				break;
			}
			if(FinishPunkt.localPosition.y<-1f){
				FinishPunkt.localPosition=new Vector3(FinishPunkt.localPosition.x,FinishPunkt.localPosition.y+(20/masa)*Time.deltaTime,FinishPunkt.localPosition.z);
				if(ObjektWciagany.gameObject.layer==14 &&IloscSwipow>3){
					
					
					TimzeBreak=2;
				}
			}
			if(FinishPunkt.localPosition.y>-1){
				TimzeBreak+=1*Time.deltaTime;
				if(ObjektWciagany.gameObject.layer==14){
					Master.instance.Life=Master.instance.Life-1;
					Wciagam=false;
					TimzeBreak=2;
				}
			}
			if(TimzeBreak>1){
				
				Wciagam=false;
			}
		}
			yield return new WaitForSeconds(2);

		Wsysam=false;
		ObjektWciagany=null;
		Wciagam=false;
		Wsysam=false;
	}
	public void OnDespawned () {
		PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff,transform.position,Quaternion.identity);
	}
	void OnDisable () {

		EasyTouch.On_TouchUp-=On_TouchUp;
		EasyTouch.On_Swipe-=On_Swipe;
		
	}
	
	// kiedy odejmuję rękę to ustawiam bool na fałsz
	void On_TouchUp (Gesture gesture) {
		wSwipie=false;
	}
	/// <summary>
	/// The wSwipie latch counts one swipe per touch until On_TouchUp clears it.
	/// </summary>
	void On_Swipe (Gesture gesture) {
		if(gesture.swipe == EasyTouch.SwipeType.Down && !wSwipie){
			wSwipie=true;
			IloscSwipow++;
			
			if(Wciagam && ObjektWciagany.gameObject.layer==14){
				FinishPunkt.localPosition=new Vector3(FinishPunkt.localPosition.x,FinishPunkt.localPosition.y-2,FinishPunkt.localPosition.z);
			}
		}
	}
}
