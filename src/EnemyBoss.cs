/*
 * Runs a boss's health, hit feedback and death sequence. Damage enters through Dostalem, which
 * updates a shared health display and raises ZaAtakowany. When Malpa is set, each hit also starts
 * MalpieRozwalanie, which swaps whole parts for broken ones as health falls. At zero health, an
 * ordinary boss explodes at once through Explo. A MegaBoss runs the ZabiiBossa coroutine, which
 * staggers explosions, kills its CZesci, pays a doubled reward and, for Malpa, tears down the
 * remaining broken parts. Sound, particles and debris come from Master, AudioManager, CameraT and
 * the "P" and "Baza" pools.
 */
using UnityEngine;
using System.Collections;

public class EnemyBoss : MonoBehaviour
{

	public float Life=100;
	public int Nagroda=25;
	/// <summary>
	/// Full health, copied from Life in Awake; it is the denominator of every health fraction, so
	/// Life must be set in the Inspector before Awake runs.
	/// </summary>
	public float LifeTemp; 
	public Prel myPrel;
	
	public delegate void Atack();
	
	 public delegate void BylAtak();

	 public bool MegaBoss=false;
	 public GameObject[] CZesci;
	 public Transform MegaBossOdlamki;
	 
	 public Transform Ufo;
	 /// <summary>
	 /// Number of staggered explosions ZabiiBossa plays before the parts die; it is decremented in
	 /// place, so a second run starts from whatever is left.
	 /// </summary>
	 public int liczbaBoom=8;
	 
	 public event Atack JestAtak;
	 public event BylAtak ZaAtakowany;
	
    /// <summary>
    /// Set on the first death so the reward, and for a MegaBoss the IloscMegaBosow decrement and
    /// achievements, happen once even if hits keep arriving at zero health.
    /// </summary>
    public bool ZAbity=false;
	public bool PokazPrel=false;
	
	public int RodzajExplo=0;
	public bool Glowny=false;
	public ZabijWszystko ZabijWszystkoSkr;
	
	public bool Malpa=false;
	public Transform MalpaObj;
	 public GameObject[] MalpieRozwalone;
	 public GameObject[] MalpieCale;
	 
	/// <summary>
	/// Indices of parts already swapped to their broken version; its Count is compared with the
	/// damage level, so each level breaks parts only once.
	/// </summary>
	public System.Collections.Generic.List<int> ToCoZostRozw;
	
	private int poziomRozw=0;

	void Awake () {
		LifeTemp=Life;
	}
	
	/// <summary>
	/// Applies x damage and clamps Life at 0, so the death branch below runs on every later hit
	/// too. For example, Life 100 and a hit of 30 leave 70, and the bar shows 0.7.
	/// </summary>
	public void Dostalem(float x){
	
	
		print("DostalemEnemyBoss"+x);
		Life-=x;
		if(Life<0){Life=0;}
	
		if(myPrel==null){
		// The first hit borrows the Prel currently selected in Master and keeps it for all later
		// hits.
		myPrel=Master.instance.Preloadry[Master.instance.idPrel];
		Master.instance.PrelShow();
	}
		
		// Turning the display off and on again re-runs its enable logic, so it restarts on every
		// hit.
		myPrel.gameObject.SetActive(false);
		myPrel.gameObject.SetActive(true);
		
		// The bar anchors to this transform, or for a MegaBoss to Ufo, unless PokazPrel forces
		// this transform.
		if (MegaBoss==false){
		
		myPrel.PokazZycie(Life/LifeTemp,transform);
		} else {
			if(PokazPrel==true){
		myPrel.PokazZycie(Life/LifeTemp,transform);	
			} else {
		myPrel.PokazZycie(Life/LifeTemp,Ufo);
			}}
		
		
		if (ZaAtakowany != null) {
			ZaAtakowany ();
		}
		
		
		// A new wreck coroutine starts on every hit, and it breaks only the parts the current
		// health level calls for.
		if(Malpa==true){
		StartCoroutine(MalpieRozwalanie());
		}
		
		if(Life<=0){
			
			if (MegaBoss==false){
					
		
					CameraT.instance.Shake(0.7f,0.8f);
			Explo ();
		
		
		// A Glowny or Malpa boss stays active after its explosion.
		if(Glowny==false&&Malpa==false){
			
		gameObject.SetActive(false);}
		
		
		
		if (ZAbity==false){
			ZAbity=true;	
		
		Master.instance.Bonus1Ff(Nagroda,new Vector3(transform.position.x-0.5f,transform.position.y+1,transform.position.z));
			
		}
			
			} else {
			
			
			
			// The MegaBoss death runs over time in ZabiiBossa instead of immediately.
			StartCoroutine(ZabiiBossa());
			
			
			
			
		}
			
		
		// A Glowny boss's death also triggers ZabijWszystkoSkr, for both kinds of boss.
		if(Glowny){
			ZabijWszystkoSkr.Zabij();
		}
		
		}
	}
	
	IEnumerator ZabiiBossa(){
		
	// Each explosion lands within 1.98 units of Ufo on x and y, 0.02 to 0.58 s after the previous
	// one.
	while(liczbaBoom>0){
		
		Vector3 pos=new Vector3((Ufo.position.x+Random.Range(-1.98f,1.98f)),(Ufo.position.y+Random.Range(-1.98f,1.98f)),Ufo.position.z);
		
		yield return new WaitForSeconds(Random.Range(0.02f,0.58f));
		CameraT.instance.Shake(0.7f,0.8f);
		AudioManager.instance.Audio4S(Master.instance.Audio_Explo,Random.Range(0.89f,1.23f));
		PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff,pos,Quaternion.identity);
		liczbaBoom--;
		}
		
		
		
		// Only parts that are still active are told to die, one per yield.
		foreach (GameObject Czesc in CZesci)
		{
			yield return new WaitForSeconds(0.0f);
			if(Czesc.activeInHierarchy){
			Czesc.SendMessage("Zabij");}
		}
		
		Explo ();
		// Malpa bosses are left active here, and their body is hidden through MalpaObj at the end.
		if(Malpa==false){
		gameObject.SetActive(false);}
		
		
		if (ZAbity==false){
			Baza.instance.IloscMegaBosow--;
			ZAbity=true;	
		
		// A MegaBoss pays twice Nagroda, for example 50 for the default 25.
		Master.instance.Bonus1Ff(Nagroda*2,new Vector3(transform.position.x-0.5f,transform.position.y+1,transform.position.z));
			if(StoreManager.instance.AchivZdobyte[8]==false){
			LewelSpawn.instance.ZdobytyAchivment(8);}
			
			// Achievement 14 also needs EquipItems[6] to equal 2.
			if(StoreManager.instance.EquipItems[6]==2){
				if(StoreManager.instance.AchivZdobyte[14]==false){
				
			LewelSpawn.instance.ZdobytyAchivment(14);}}
		
		if(Malpa==true){
			StoreManager.instance.PokonGorril+=1;
			
		for (int i = 0; i < MalpieRozwalone.Length; i++) {
			
			
			CameraT.instance.Przyblizenie=15;
			CameraT.instance.Shake(0.7f,0.8f);
			// Each broken part gets 1 to 9 bursts. Each burst either throws smoke and debris or
			// plays an explosion effect with sound, and it always spawns a Bomba.
			int ilosc=Random.Range(1,10);
				for (int k = 0; k < ilosc; k++) {
			yield return new WaitForSeconds(Random.Range(0.02f,0.2f));
			AudioManager.instance.Audio4FromString("impacttMet",Random.Range(0.89f,1.22f));
				if(ExtRandom<bool>.SplitChance()){
					PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff,MalpieRozwalone[i].transform.position,Quaternion.identity);
					
					
					Transform Odlamek=PathologicalGames.PoolManager.Pools["Baza"].Spawn(Master.instance.MBOdlamki,MalpieRozwalone[i].transform.position,Quaternion.identity);
					Odlamek.GetComponent<Rigidbody2D>().AddTorque(Random.Range(-100,100),ForceMode2D.Impulse);
					Odlamek.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, Random.Range(5,60)),ForceMode2D.Impulse);
				} else {
						PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba,MalpieRozwalone[i].transform.position,Quaternion.identity);
						AudioManager.instance.Audio3S(Master.instance.Audio_Explo,Random.Range(0.89f,1.23f));
				}
					PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.Bomba,MalpieRozwalone[i].transform.position,Quaternion.identity);
					}
			MalpieRozwalone[i].SetActive(false);
			// After its bursts, the part is hidden and replaced by one debris piece, taken either
			// from the "MBOdRobo" resource or from Master.MBOdlamki.
			if(ExtRandom<bool>.SplitChance()){
				Transform BossOdlamki= Resources.Load("MBOdRobo", typeof(Transform)) as Transform;
					Transform Odlamek=PathologicalGames.PoolManager.Pools["Baza"].Spawn(BossOdlamki,MalpieRozwalone[i].transform.position,Quaternion.identity);
					Odlamek.GetComponent<Rigidbody2D>().AddTorque(Random.Range(-100,100),ForceMode2D.Impulse);
					Odlamek.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, Random.Range(5,60)),ForceMode2D.Impulse);
			
				} else {
					Transform Odlamek=PathologicalGames.PoolManager.Pools["Baza"].Spawn(Master.instance.MBOdlamki,MalpieRozwalone[i].transform.position,Quaternion.identity);
					Odlamek.GetComponent<Rigidbody2D>().AddTorque(Random.Range(-100,100),ForceMode2D.Impulse);
					Odlamek.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, Random.Range(5,60)),ForceMode2D.Impulse);
				}
			
			yield return new WaitForSeconds(Random.Range(0.01f,0.4f));
			}
		
		MalpaObj.gameObject.SetActive(false);
			
			}
		
		}
	}

	/// <summary>
	/// Plays the death explosion at this transform for RodzajExplo 0 or at Ufo for 1. Any other
	/// value does nothing. Only type 0 checks MegaBossOdlamki for null before spawning it.
	/// </summary>
	void Explo(){
		if(RodzajExplo==0){
		
		AudioManager.instance.Audio4S(Master.instance.Audio_Explo,Random.Range(0.89f,1.23f));
														PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.Bomba, transform.position, Quaternion.identity);
						PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba, transform.position, Quaternion.identity);
						PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff, transform.position, Quaternion.identity);
						if(MegaBossOdlamki!=null){
					
					PathologicalGames.PoolManager.Pools["Baza"].Spawn(MegaBossOdlamki, transform.position, transform.rotation);	
				}
		}
		if(RodzajExplo==1){
		
					CameraT.instance.Shake(0.7f,0.8f);
			AudioManager.instance.Audio4S(Master.instance.Audio_Explo,Random.Range(0.89f,1.23f));
			PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.Bomba, Ufo.position, Quaternion.identity);
			PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba, Ufo.position, Quaternion.identity);	
			
			PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff, Ufo.position, Quaternion.identity);	
			PathologicalGames.PoolManager.Pools["Baza"].Spawn(MegaBossOdlamki, Ufo.position, transform.rotation);		
	
		}
		
		
		
	}
	
	

	
	/// <summary>
	/// Maps the health fraction to a damage level from 0 to 7 and breaks random parts until that
	/// many are broken. For example, 45/100 gives 0.45, which is level 3.
	/// </summary>
	IEnumerator MalpieRozwalanie(){
				
		int IleOstalo=MalpieRozwalone.Length;
		float PozLifa = (Life/LifeTemp);
		
		
		poziomRozw=0;
		if(PozLifa<0.8f){ poziomRozw=1;}
		if(PozLifa<0.6f){ poziomRozw=2;}
		if(PozLifa<0.5f){ poziomRozw=3;}
		if(PozLifa<0.39999998f){ poziomRozw=4;}
		if(PozLifa<0.29999998f){ poziomRozw=5;}
		if(PozLifa<0.19999999f){ poziomRozw=6;}
		if(PozLifa<0.09999999f){ poziomRozw=7;}
		
		
		while(ToCoZostRozw.Count<poziomRozw){
			// Candidate indices are 0 to 6, so MalpieRozwalone and MalpieCale need at least seven
			// entries. An index is redrawn while its broken version is already showing.
			int ToCoZost =Random.Range(0,7);
			while(MalpieRozwalone[ToCoZost].activeSelf){
			ToCoZost =Random.Range(0,7);
			}
			// The index is recorded before the first yield, so the loop condition already counts
			// this part.
			ToCoZostRozw.Add(ToCoZost);
			
			MalpieRozwalone[ToCoZost].SetActive(true);
			MalpieCale[ToCoZost].SetActive(false);
		
		// The part gets 1 to 5 explosion bursts spaced 0.1 to 0.6 s apart.
		int ilosc=Random.Range(1,6);
		CameraT.instance.Shake(1,1);
										AudioManager.instance.Audio4FromString("impacttMet",Random.Range(0.89f,1.22f));
				if(ExtRandom<bool>.SplitChance()){
		
		Transform BossOdlamki= Resources.Load("MBOdRobo", typeof(Transform)) as Transform;
					Transform Odlamek=PathologicalGames.PoolManager.Pools["Baza"].Spawn(BossOdlamki,MalpieRozwalone[ToCoZost].transform.position,Quaternion.identity);
					Odlamek.GetComponent<Rigidbody2D>().AddTorque(Random.Range(-200,200),ForceMode2D.Impulse);
					Odlamek.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, Random.Range(10,70)),ForceMode2D.Impulse);
		
		
		} else {
			
		Transform Odlamek=PathologicalGames.PoolManager.Pools["Baza"].Spawn(Master.instance.MBOdlamki,MalpieRozwalone[ToCoZost].transform.position,Quaternion.identity);
		Odlamek.GetComponent<Rigidbody2D>().AddTorque(Random.Range(-200,200),ForceMode2D.Impulse);
		Odlamek.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, Random.Range(10,70)),ForceMode2D.Impulse);
		
		}
		
		
		
		
		while(ilosc>0){
			AudioManager.instance.Audio3S(Master.instance.Audio_Explo,Random.Range(0.89f,1.23f));
			
			if(ExtRandom<bool>.SplitChance()){
			PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff,MalpieRozwalone[ToCoZost].transform.position,Quaternion.identity);
			} else {
			PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba,MalpieRozwalone[ToCoZost].transform.position,Quaternion.identity);	
			}
			
			ilosc--;
			yield return new WaitForSeconds(Random.Range(0.1f,0.6f));
			CameraT.instance.Shake(0.8f,0.8f);
		}
		
		}
		
		yield return null;
	
	}
	}
