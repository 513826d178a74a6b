/*
 * Breaks a helicopter boss apart in two stages as EnemyBoss reports hits. Stage one runs once Life
 * falls below 75% of LifeTemp and removes one random part, and stage two runs below 50% and
 * removes whichever part is still on. Other hits play a ricochet sound. At zero life, the scene's
 * helicopter count drops and wreck debris is spawned.
 */
using UnityEngine;

public class Helikopter : MonoBehaviour {
	public EnemyBoss EnemyBossSkr;
	public GameObject[] DoWylaczenia;
	public GameObject[] DoWlaczenia;
	public int rozw;
	public Color KolorRozbicia;
	public Transform HeliOdlamki;


	void Awake () {
	
	}

	void OnEnable()
	{
		EnemyBossSkr.ZaAtakowany += ZaAtakowany;
	}

	void OnDisable()
	{
		EnemyBossSkr.ZaAtakowany -= ZaAtakowany;
	}

	void ZaAtakowany()
	{
		// The else-if chain allows only one stage per hit. With LifeTemp 100, a hit that takes
		// Life from 80 to 40 runs stage one, and stage two waits for the next hit.
		if (EnemyBossSkr.LifeTemp*0.75 > EnemyBossSkr.Life && rozw == 0) {
			//Spawneruj skrzydło
			int czesc = Random.Range(0,2);
			DoWylaczenia[czesc].SetActive(false);
			DoWlaczenia[czesc].SetActive(true);
			// The shard colour is set before the debris spawns, so the new particles can use this
			// helicopter's colour.
			Master.instance.KolorSkrawkow = KolorRozbicia;
			if(czesc == 0)
			{
				AudioManager.instance.Audio2S (Master.instance.Audio_GlassBreak, Random.Range (0.89f, 1.24f), 1);
			} else {
				AudioManager.instance.Audio2S (Master.instance.Audio_Break, Random.Range (0.89f, 1.24f), 1);
			}
			PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki,DoWylaczenia[czesc].transform.position, Quaternion.identity);
			rozw++;
		} else if(EnemyBossSkr.LifeTemp*0.5 > EnemyBossSkr.Life && rozw == 1)
		{
			int czesc = 0;
			// The second stage removes the part that stage one left active.
			if(DoWylaczenia[0].activeSelf)
			{
				czesc = 0;
			} else {
				czesc = 1;
			}
			if(czesc == 0)
			{
				AudioManager.instance.Audio2S (Master.instance.Audio_GlassBreak, Random.Range (0.89f, 1.24f), 1);
			} else {
				AudioManager.instance.Audio2S (Master.instance.Audio_Break, Random.Range (0.89f, 1.24f), 1);
			}
			Master.instance.KolorSkrawkow = KolorRozbicia;
			//Spawneruj kokpit
			PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki,DoWylaczenia[czesc].transform.position, Quaternion.identity);
			DoWylaczenia[czesc].SetActive(false);
			DoWlaczenia[czesc].SetActive(true);
			rozw++;
		} else {
			AudioManager.instance.Audio2S (Master.instance.Gun_Ricoszet, Random.Range (0.89f, 1.24f), 1);
		}
		// This check runs after any branch, including the one that only plays the ricochet sound.
		if (EnemyBossSkr.Life <= 0) {
			Baza.instance.HeikopterkiNaScenie--;
			PathologicalGames.PoolManager.Pools["P"].Spawn (HeliOdlamki, transform.position, transform.rotation);
		}

	}
}
