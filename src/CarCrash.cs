/*
 * Manages a pooled breakable car. On each spawn it restores the wheel, pivot, body and sensor
 * poses captured on the first spawn, recolours the parts and brings physics back over two fixed
 * steps. Hit0, Hit1 and Hit2 break one of three parts when the impact speed exceeds VelOfDestroy.
 * Breaking a part swaps its sprite for the broken one, pays a bonus, spawns effects from the "P"
 * pool and may knock off a wheel. Breaking part 1 raises zabity, and once all three parts are
 * broken the car counts once toward the smashed-car statistics.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class CarCrash : MonoBehaviour
{
	public tk2dSprite[] Czesci;
	public tk2dSprite[] CzesciRozw;
	public tk2dSprite Szyba;
	public Color RandColor;
	public bool Popchniety;
	public Rigidbody2D carRig;
	public Rigidbody2D czujniki;
	public GameObject[] Kola;
	public GameObject[] KolaPivoty;
	public Vector3[] locPoz;
	public Quaternion[] locRot;
	public Vector3[] locPozPiv;
	public Quaternion[] locRotPiv;
	public bool pierwszyRaz;
	public CarController2D CarCont2d;
	public float Predkosc;
	
	public float VelOfDestroy=0.5f;
	
	public JesliWidoczny JesWidSkr;
	
	public bool NieKoloruj;
	
	public int Nagroda=1;
	
	public bool BigExplo;
	
	public bool JestemKosiarka;
	public bool JestemKombajnem;
	
	/// <summary>
	/// Set once all three parts are broken so the statistics are counted a single time; OnSpawned
	/// clears it.
	/// </summary>
	bool RozwbityCalkiem=false;
	
	
	public delegate void Zabity ();
	public event Zabity zabity;
	
	void Start () {
	
	
	}
	
	/// <summary>
	/// Limits how often the metal crash sound plays: it is set when the sound plays and Pocz clears
	/// it 0.3 s later.
	/// </summary>
	bool poczkaj;
	/// <summary>
	/// The pool calls this on reuse. Wheels and pivots are hidden at once, and the coroutine does
	/// the rest of the reset.
	/// </summary>
	void OnSpawned(){
		poczkaj=false;
		foreach(GameObject poj in Kola){poj.gameObject.SetActive(false);}
		foreach(GameObject poj in KolaPivoty){poj.gameObject.SetActive(false);}
		StartCoroutine(OnSpawnedFixedUpdate());
		RozwbityCalkiem=false;
	}
	
	IEnumerator OnSpawnedFixedUpdate()
	{
		if(CarCont2d){CarCont2d.vertical=Predkosc;}
		
		// Poses are captured only on the first spawn, so every later spawn restores the prefab's
		// starting layout.
		if(pierwszyRaz==false){
			pierwszyRaz=true;
			
			int i=0;
			// The wheel loop fills from slot 0, then slots 2 and 3 are overwritten with the body
			// and sensor poses, so only two wheel poses survive.
			locPoz=new Vector3[4];
			locRot=new Quaternion[4];
			foreach(GameObject poj in Kola){
				locPoz[i]=poj.transform.localPosition;
				locRot[i]=poj.transform.localRotation;
				i++;
			}
			locPoz[2]=carRig.transform.localPosition;
			locRot[2]=carRig.transform.localRotation;
			
			if(czujniki!=null){
			locPoz[3]=czujniki.transform.localPosition;
			locRot[3]=czujniki.transform.localRotation;
			}
			
			i=0;
			// locPozPiv and locRotPiv are not allocated here and must already hold at least as
			// many entries as KolaPivoty.
			foreach(GameObject poj in KolaPivoty){
				locPozPiv[i]=poj.transform.localPosition;
				locRotPiv[i]=poj.transform.localRotation;
				i++;
			}
		}
		
		
		// Without a Master the previous RandColor is kept.
		if(Master.instance!=null){RandColor=Master.instance.ColorZestawCar[Random.Range(0,Master.instance.ColorZestawCar.Length)];}
		
		foreach(tk2dSprite poj2 in Czesci){
			if(!NieKoloruj){poj2.color=RandColor;}
			poj2.gameObject.SetActive(true);
		}
		// Broken sprites are tinted as well so they match when swapped in, but they start hidden.
		foreach(tk2dSprite poj2 in CzesciRozw){if(!NieKoloruj){poj2.color=RandColor;}poj2.gameObject.SetActive(false);}
		
		if(Szyba!=null){Szyba.gameObject.SetActive(true);}
		
		int nr=0;
		foreach(GameObject poj in Kola){
			poj.SetActive(true);
			poj.GetComponent<Rigidbody2D>().velocity=Vector2.zero;
			poj.GetComponent<Rigidbody2D>().angularVelocity=0;
			poj.transform.localPosition=locPoz[nr];
			poj.transform.localRotation=locRot[nr];
			nr++;
		}
		
		 nr=0;
		foreach(GameObject poj in KolaPivoty){
			poj.transform.localPosition=locPozPiv[nr];
			poj.transform.localRotation=locRotPiv[nr];
			poj.GetComponent<Rigidbody2D>().velocity=Vector2.zero;
			poj.GetComponent<Rigidbody2D>().angularVelocity=0;
			nr++;
		}
		
		carRig.transform.localPosition=locPoz[2];
		carRig.transform.localRotation=locRot[2];
		
		if(czujniki!=null){
		czujniki.transform.localPosition=locPoz[3];
		czujniki.transform.localRotation=locRot[3];
		}
		
		carRig.velocity=Vector2.zero;
		carRig.angularVelocity=0;
		
		if(czujniki!=null){
		czujniki.velocity=Vector2.zero;
		czujniki.angularVelocity=0;
		}
		
		if(CarCont2d != null){
		CarCont2d.BackWheel.VectorForce=new Vector2(0,0);
		CarCont2d.FrontWheel.VectorForce=new Vector2(0,0);
		CarCont2d.BackWheel.WheelStoredForce=0;
		CarCont2d.FrontWheel.WheelStoredForce=0;
		}
		
		
		// Wheels and pivots stay off while the body comes back. Pivots return after one fixed
		// update and wheels after the next, so the parts are reactivated in stages at their reset
		// poses.
		foreach(GameObject poj in KolaPivoty){poj.gameObject.SetActive(false);}
		carRig.gameObject.SetActive(true);
		foreach(GameObject poj in Kola){poj.gameObject.SetActive(false);}
		
		
		yield return new WaitForFixedUpdate();
		
		foreach(GameObject poj in KolaPivoty){poj.gameObject.SetActive(true);}
		yield return new WaitForFixedUpdate();
		foreach(GameObject poj in Kola){poj.gameObject.SetActive(true);}
	    
	}
	
	
	/// <summary>
	/// The test is strict: with the default VelOfDestroy of 0.5, a speed of exactly 0.5 breaks
	/// nothing.
	/// </summary>
	public void Hit0(float speed){
		if(speed>VelOfDestroy){
			rozwal(0);	
		}
	}
	public void Hit1(float speed){
		
		if(speed>VelOfDestroy){
			rozwal(1);		
		}
	}
	public void Hit2(float speed){
		if(speed>VelOfDestroy){
			rozwal(2);	
		}
	}
	
	void rozwal(int x){
		// Nothing happens while the car is not visible. For part 2, Random.Range(0, 2) gives 0 or
		// 1: 0 spawns smoke, a bomb and an explosion sound, and 1 spawns coloured debris and
		// knocks off wheel 1.
		if(JesWidSkr.Widoczny){
			if(x==2){
				if(Czesci[x].gameObject.activeSelf){
					Master.instance.Bonus1Ff(Nagroda,new Vector3(Czesci[x].transform.position.x-0.9f,Czesci[x].transform.position.y,transform.position.z));
					Czesci[x].gameObject.SetActive(false);
					CzesciRozw[x].gameObject.SetActive(true);
					int r1=Random.Range(0, 2);
					if(r1==0){
						PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff
							,Czesci[x].transform.position, Quaternion.identity);
						AudioManager.instance.Audio4S(Master.instance.Audio_Explo,Random.Range(0.89f,1.23f));
						PoolManager.Pools["P"].Spawn(Master.instance.Bomba
							,Czesci[x].transform.position, Quaternion.identity);
						
						if(BigExplo){
						AudioManager.instance.Audio4S(Master.instance.Audio_Explo,Random.Range(0.89f,1.23f));
						PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba
							,Czesci[x].transform.position, Quaternion.identity);
						}
					}else{
						Master.instance.KolorSkrawkow=RandColor;
						PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki
							,Czesci[x].transform.position, Quaternion.identity);
						AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0],Master.instance.Audio_Odlamki[1],Master.instance.Audio_Odlamki[2],1,1f);
						WylKolo(1);
					}
				}
			}else{
				// Parts 0 and 1 always give debris. Part 1 also fires zabity, cuts the throttle
				// and hides the glass.
				if(Czesci[x].gameObject.activeSelf){
					
					Master.instance.Bonus1Ff(Nagroda,new Vector3(Czesci[x].transform.position.x-0.9f,Czesci[x].transform.position.y,transform.position.z));
					
					if(x==1 && zabity!=null){zabity();}
					if(x==1 && CarCont2d)CarCont2d.vertical=0;
					if(x==1 && Szyba!=null){Szyba.gameObject.SetActive(false);}
					Czesci[x].gameObject.SetActive(false);
					CzesciRozw[x].gameObject.SetActive(true);
						Master.instance.KolorSkrawkow=RandColor;
						PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki
							,Czesci[x].transform.position, Quaternion.identity);
						
						if(BigExplo){
						AudioManager.instance.Audio4S(Master.instance.Audio_Explo,Random.Range(0.89f,1.23f));
						PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba
							,Czesci[x].transform.position, Quaternion.identity);
						}
					
				}
			}
			
			 
			
			// Random.Range(0, 3) yields 0, 1 or 2, so this extra wheel loss has a one-in-three
			// chance. It runs even when the part was already broken.
			int r= Random.Range(0, 3);
			if(x==0 && r==0){WylKolo(0);}
			if(x==2 && r==0){WylKolo(1);}
			
			
			
				if(poczkaj==false){
					poczkaj=true;
				
					StartCoroutine(Pocz());
				AudioManager.instance.Audio1S(Master.instance.Audio_MetalCrash1,Random.Range(0.77f,1.23f));}
			
			
			// Counts the full wreck once per spawn. The lawnmower stat also needs the player to
			// have picked car 7.
			if(Czesci[0].gameObject.activeSelf==false
				&& Czesci[1].gameObject.activeSelf==false
				&& Czesci[2].gameObject.activeSelf==false
				&& RozwbityCalkiem==false){//zabil calkiem
				StoreManager.instance.SmashedCars+=1;
				RozwbityCalkiem=true;
				
			if(JestemKosiarka &&
				LewelSpawn.instance.WybranyCarPlayer==7
				){StoreManager.instance.LAWNMOWERS+=1;}
				
			if(JestemKombajnem){
					StoreManager.instance.HARVESTTIME+=1;
			}
				
			}
			
			
	
			}
	

	}
	
	IEnumerator Pocz(){
		yield return new WaitForSeconds(0.3f);
		poczkaj=false;
	}
	
	/// <summary>
	/// Acts only on an active wheel, so repeated calls for the same wheel spawn one explosion.
	/// Losing either wheel stops the throttle.
	/// </summary>
	public void WylKolo(int ktore){
		if(Kola[ktore].activeSelf){
		Kola[ktore].SetActive(false);
							
			
		PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba
							,Kola[ktore].transform.position, Quaternion.identity);
		if(CarCont2d){CarCont2d.vertical=0;}
			
		}
	}
	
	/// <summary>
	/// The pool calls this when the car is returned, and the smoke puff appears only if the car is
	/// visible.
	/// </summary>
	public void OnDespawned(){
		if(JesWidSkr.Widoczny){
		PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff
							,carRig.transform.position, Quaternion.identity);
		}
	}
}
