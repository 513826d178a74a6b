/*
 * Takes hits for one part of a boss. Layer 9 bomb hits and calls to Dostalem go to EnemyBossSkr;
 * when MegaBoss is set they instead lower this part's own Life, show it on a shared health bar and
 * run Zabij at zero. If a part dies after its BratniObiekt is already inactive, it moves the
 * MegaBoss offset on its own side by 3 and sends 1000 damage to the DoRozw parts that are still
 * active. The trigger also removes layer 17 and 24 objects, and spawns shards for layer 8 when
 * Odlamki is set.
 */
using System.Collections;
using UnityEngine;

public class BossKollider : MonoBehaviour
{
	public EnemyBoss EnemyBossSkr;
	public float Life = 200f;
	public float BombDamage = 100f;
	public int Nagroda = 50;
	private GameObject BombaObj;
	private bool poczekaj;

	//wiecej bossów
	public bool MegaBoss;

	public bool mRight;
	public Prel myPrel;

	public GameObject BratniObiekt;
	public GameObject[] DoRozw;
	public MegaBoss MegaBossSkr;

	float LifeTemp;

	public Color KolorRozbicia;

	//jesli ten obiekt doswiadczył smierci byczku
	public bool Zabity;

	public bool Odlamki;

	// Use this for initialization
	void Start ()
	{
		// Stores the starting Life, which is the denominator of the health bar ratio.
		LifeTemp = Life;
		
	}
	
	void Update ()
	{

	}
    
	void OnTriggerEnter2D(Collider2D other)
	{

		if (other) {
			if(other.gameObject.layer == 17 || other.gameObject.layer == 24){
				
				Master.instance.SpamujSkr(other.transform.position);
				other.gameObject.SetActive(false);
				AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1] , Master.instance.Audio_Odlamki[2] , 1, 1f);

			}
			else if (other.gameObject.layer == 9 && !poczekaj) {
				print ("Bomba");
				if(!MegaBoss){
					EnemyBossSkr.Dostalem (BombDamage);
				}
				else{
					DostalBossCz(10f);
				}
				// Coroutines cannot start on an inactive object, and a lethal hit has already
				// deactivated this one through Zabij.
				if(gameObject.activeInHierarchy)
					StartCoroutine(BlokujBugKol());
			}

			else if(other.gameObject.layer == 8 && Odlamki){
				
				
				Master.instance.KolorSkrawkow = Color.gray;
				PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki, other.transform.position, Quaternion.identity);

			}
		}
				
	}



	/// <summary>
	/// Ignores further layer 9 hits for 0.5 seconds after one lands, so a single bomb is not
	/// counted several times.
	/// </summary>
	IEnumerator BlokujBugKol(){
		poczekaj = true;
		yield return new WaitForSeconds(0.5f);
		poczekaj = false;
	}
	
	public void Dostalem (float x)
	{
		if(!MegaBoss){
			EnemyBossSkr.Dostalem (x);
		}
		else{
			DostalBossCz(x);
		}
	}

	void DostalBossCz(float x){

		Life -= x;
		
		if(myPrel == null){
			myPrel = Master.instance.Preloadry[Master.instance.idPrel];

			Master.instance.PrelShow();
				
		}

		// Switching the bar off and on again makes its OnDisable and OnEnable run before the new
		// value is shown.
		myPrel.gameObject.SetActive(false);
		
		myPrel.gameObject.SetActive(true);

		// Example: with a starting Life of 200, a 10 damage hit leaves 190, which gives a ratio of
		// 0.95.
		myPrel.PokazZycie(Life/LifeTemp, this.transform);

		if(Life <= 0f){
			Zabij();
			if(!BratniObiekt.activeSelf){
				
				if(!mRight){
					MegaBossSkr.LeftOffset -= 3f;
				}
				else{
					MegaBossSkr.RightOffset += 3f;
				} 
				
				if(DoRozw.Length > 0){
					foreach(GameObject czesc in DoRozw){
						if(czesc.activeInHierarchy)
							czesc.SendMessage("DostalBossCz",1000f);
					}
				}
			}
		}
		else{
			AudioManager.instance.Audio3S(Master.instance.Gun_Ricoszet, UnityEngine.Random.Range(0.89f, 1.24f), 1f);
			Master.instance.KolorSkrawkow = KolorRozbicia;
			PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki, this.transform.position, Quaternion.identity);
		}
	}
	
	public void Zabij ()
	{
		// Zabity makes the reward, effects and deactivation happen once, even if several hits
		// bring Life to zero.
		if (!Zabity) {
			
			Zabity = true;
			Master.instance.Bonus1Ff (Nagroda, new Vector3 (transform.position.x - 0.5f, transform.position.y + 0.3f, transform.position.z));
			CameraT.instance.Shake (.7f, .8f);
			AudioManager.instance.Audio4S (Master.instance.Audio_Explo, UnityEngine.Random.Range (0.89f, 1.23f));
			PathologicalGames.PoolManager.Pools ["P"].Spawn (Master.instance.Bomba, transform.position, Quaternion.identity);
			PathologicalGames.PoolManager.Pools ["P"].Spawn (Master.instance.PartikleBomba, transform.position, Quaternion.identity);
			PathologicalGames.PoolManager.Pools ["P"].Spawn (Master.instance.PartikleDymPuff, transform.position, Quaternion.identity);
			Transform odlamki = PathologicalGames.PoolManager.Pools ["Baza"].Spawn (Master.instance.MBOdlamki, transform.position, Quaternion.identity);
			odlamki.GetComponent<Rigidbody2D> ().AddTorque (UnityEngine.Random.Range (-100, 100), ForceMode2D.Impulse);
			gameObject.SetActive (false);
		}
	}
	
	
}
