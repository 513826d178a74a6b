/*
 * Breaks the boss body apart in stages as EnemyBossSkr reports hits through ZaAtakowany. On each
 * hit, Life is compared with a fraction of LifeTemp, and rozw selects which fraction applies, so
 * at most one stage advances per hit. A stage switches off one DoWylaczenia object and switches on
 * the DoWlaczenia object at the same index. It also sets Master.KolorSkrawkow to KolorRozbicia,
 * plays break sounds and spawns PartikleOdlamki at that spot. A hit that advances no stage plays a
 * ricochet, and once Life is at or below zero, Odlamki is spawned at every DoWlaczenia position.
 */
using UnityEngine; using System; using System.Collections; using System.Collections.Generic; using System.Diagnostics; using System.Linq; using System.Linq.Expressions;
using PathologicalGames;
using UnityEngine.Advertisements;


public class KorpusBoss : MonoBehaviour
{

	public EnemyBoss EnemyBossSkr;

	/// <summary>
	/// Paired by index with DoWlaczenia. A break turns off entry i here and turns on entry i there,
	/// so DoWlaczenia must be at least as long as this array.
	/// </summary>
	public GameObject[] DoWylaczenia;
	public GameObject[] DoWlaczenia;
	/// <summary>
	/// Number of stages already run, from 0 to 4. Each branch requires one exact value, so stages
	/// can only run in order.
	/// </summary>
	public int rozw = 0;

	public Color KolorRozbicia;

	public Transform Odlamki;

	void OnEnable()
	{
		// Subscribing in OnEnable and unsubscribing in OnDisable means a disabled body gets no hit
		// callbacks.
		EnemyBossSkr.ZaAtakowany += ZaAtakowany;
	}
	void OnDisable()
	{
		EnemyBossSkr.ZaAtakowany -= ZaAtakowany;
	}

	void ZaAtakowany()
	{

		// First stage, when Life drops under 75% of LifeTemp. With LifeTemp 100 and Life 70, 75 >
		// 70, so it fires. A hit that drops Life straight to 20 still runs only this stage, and
		// each later stage needs another hit.
		if (EnemyBossSkr.LifeTemp * (0.75) > EnemyBossSkr.Life && rozw == 0) {

			// Integer Random.Range excludes the upper bound, so any index of the array can be
			// chosen. No active check is made at this stage.
			var wyb = UnityEngine.Random.Range (0, DoWylaczenia.Length);
		
			DoWylaczenia [wyb].SetActive (false);
			DoWlaczenia [wyb].SetActive (true);
			Master.instance.KolorSkrawkow = KolorRozbicia;
		    // Index 0 plays Audio_GlassBreak, and every other index plays Audio_Break.
		    if (wyb == 0)
		    {
                AudioManager.instance.Audio2S(Master.instance.Audio_GlassBreak, UnityEngine.Random.Range(0.89f, 1.24f), 1f);
		    }
		    else
		    {
                AudioManager.instance.Audio2S(Master.instance.Audio_Break, UnityEngine.Random.Range(0.89f, 1.24f), 1f);
		    }
           
			PoolManager.Pools ["P"].Spawn (Master.instance.PartikleOdlamki, DoWylaczenia [wyb].transform.position, Quaternion.identity);
			rozw += 1;
		}

		else if (EnemyBossSkr.LifeTemp * (0.5) > EnemyBossSkr.Life && rozw == 1) {

		
			// Lists indices 0..Length-1 so the query below keeps only those whose DoWylaczenia
			// object is still active. This way a part already broken is never chosen again.
			int[] numbers = new int[DoWylaczenia.Length]; 
			var value = 0;
			int j;
			for (j = 0; j < numbers.Length; j++) {
				numbers [j] = value;
				value += 1;

			}
		

			var queryCale =
				from t in numbers
					where DoWylaczenia[t].activeSelf == true
					select t;
		
			int[] nums = queryCale.ToArray ();
			var wyb=ExtRandom<int>.Choice (nums);
		    AudioManager.instance.Audio2S(Master.instance.Audio_GlassBreak, UnityEngine.Random.Range(0.89f, 1.24f), 1f);
		    AudioManager.instance.Audio2S(Master.instance.Audio_Break, UnityEngine.Random.Range(0.89f, 1.24f), 1f);

			Master.instance.KolorSkrawkow = KolorRozbicia;
			PoolManager.Pools ["P"].Spawn (Master.instance.PartikleOdlamki, DoWylaczenia [wyb].transform.position, Quaternion.identity);
			DoWylaczenia [wyb].SetActive (false);
			DoWlaczenia [wyb].SetActive (true);
			rozw += 1;

		}

		else if (EnemyBossSkr.LifeTemp * (0.25) > EnemyBossSkr.Life && rozw == 2 && DoWylaczenia.Length > 2) 
		{

			// Third stage needs Life under 25% and more than two parts. With exactly two parts,
			// rozw stays 2 and every later hit falls through to the ricochet branch.
			int[] numbers = new int[DoWylaczenia.Length]; 
			var value = 0;
			int j;
			for (j = 0; j < numbers.Length; j++) {
				numbers [j] = value;
				value += 1;

			}
		

			var queryCale =
				from t in numbers
					where DoWylaczenia[t].activeSelf == true
					select t;
		

			int[] nums = queryCale.ToArray ();
			var wyb=ExtRandom<int>.Choice (nums);
		    AudioManager.instance.Audio2S(Master.instance.Audio_GlassBreak, UnityEngine.Random.Range(0.89f, 1.24f), 1f);
		    AudioManager.instance.Audio2S(Master.instance.Audio_Break, UnityEngine.Random.Range(0.89f, 1.24f), 1f);
			Master.instance.KolorSkrawkow = KolorRozbicia;
			PoolManager.Pools ["P"].Spawn (Master.instance.PartikleOdlamki, DoWylaczenia [wyb].transform.position, Quaternion.identity);
			DoWylaczenia [wyb].SetActive (false);
			DoWlaczenia [wyb].SetActive (true);
			rozw += 1;


		}
		else if (EnemyBossSkr.LifeTemp * (0.15) > EnemyBossSkr.Life && rozw == 3 && DoWylaczenia.Length > 3) 
		{

			// Fourth stage, at 15%, needs more than three parts. With exactly four, one active
			// part is left, so nums holds one index.
			int[] numbers = new int[DoWylaczenia.Length]; 
			var value = 0;
			int j;
			for (j = 0; j < numbers.Length; j++) {
				numbers [j] = value;
				value += 1;

			}
		

			var queryCale =
				from t in numbers
					where DoWylaczenia[t].activeSelf == true
					select t;
		

			int[] nums = queryCale.ToArray ();
			 int wyb;
// A single remaining index is used directly instead of going through ExtRandom.Choice.
if (nums.Length > 1)
{
	wyb = ExtRandom<int>.Choice(nums);
}
else
{
	wyb = nums[0];
}
               AudioManager.instance.Audio2S(Master.instance.Audio_GlassBreak, UnityEngine.Random.Range(0.89f, 1.24f), 1f);
                 AudioManager.instance.Audio2S(Master.instance.Audio_Break, UnityEngine.Random.Range(0.89f, 1.24f), 1f);
			Master.instance.KolorSkrawkow = KolorRozbicia;
			PoolManager.Pools ["P"].Spawn (Master.instance.PartikleOdlamki, DoWylaczenia [wyb].transform.position, Quaternion.identity);
			DoWylaczenia [wyb].SetActive (false);
			DoWlaczenia [wyb].SetActive (true);
			rozw += 1;
			


		}
        else
        {
            // Runs whenever no stage condition holds, including every hit after the last possible
            // stage.
            AudioManager.instance.Audio2S(Master.instance.Gun_Ricoszet, UnityEngine.Random.Range(0.89f, 1.24f), 1f);
        }



		// This check does not look at rozw and runs again on every hit that finds Life at or below
		// zero.
		if (EnemyBossSkr.Life <= 0f) {

			foreach (var czesc in DoWlaczenia) {

				// Spawns one Odlamki from pool "Baza" per DoWlaczenia entry, at that entry's
				// position and rotation, whether or not the entry was switched on.
				PoolManager.Pools ["Baza"].Spawn (Odlamki, czesc.transform.position, czesc.transform.rotation);

			}

		}
			


	}


}
