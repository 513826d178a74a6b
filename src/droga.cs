/*
 * When taken from a pool, fills a road segment over several frames. At each spawner Transform it
 * places houses, racers, further houses, UFOs or enemies, one combine and one mower, trucks,
 * enemies, street furniture, spiders and dragons. Everything goes into pool "L" and is recorded in
 * HomeSkr.Zespamowane. Org.instance.LewelAchieved decides which prefabs may appear. Most
 * placements wait a frame first, which spreads the cost across frames.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;

public class droga : MonoBehaviour {
	
	public Home HomeSkr;

	public Transform[] HomeSpawner;
	public Transform[] HomeSpawner3;

	public Transform[] SpamerUfo;
	public Transform[] SpamerTruck;
		
	public Transform[] WrogSpamer;
	public Transform[] KombainSpamer;
	public Transform[] KosiarkaSpamer;

	public int idKtoyDom=3;

	public Transform[] ScigaczSpawner;
	public Transform[] SpamMebleM;
	public Transform[] RoboSpawner;
	public Transform[] SmokSp;
	public Transform[] CzolgSp;

	void Start () {
	
	}

	/// <summary>
	/// This runs again on every pool spawn, so a reused segment is filled once more.
	/// </summary>
	void OnSpawned () {
		StartCoroutine(Spawnuj());
		
	}

	IEnumerator Spawnuj () {
		yield return null;
		Transform[] trans=HomeSpawner;
		for(int i=0;i<trans.Length;i++){
			Transform TAk=trans[i];
			yield return null;
			// idKtoyDom selects the house prefab and is 3 by default.
			Transform tak = PoolManager.Pools["L"].Spawn(LewelSpawn.instance.DomyPref[idKtoyDom],TAk.position,Quaternion.identity);
			HomeSkr.Zespamowane.Add(tak);
		}
		
		trans=ScigaczSpawner;
		for(int i=0;i<trans.Length;i++){
			Transform TAk=trans[i];
			// go is the exclusive upper bound passed to Random.Range. Levels below 6 always pick
			// racer 0, levels 6 to 8 pick 0 or 1, and level 9 and up pick 0 to 3. Example: at
			// level 7, go is 2, so index 0 or 1 is chosen.
			int go=0;
			if(Org.instance.LewelAchieved<6) go=1;
			else if(Org.instance.LewelAchieved>=6 && Org.instance.LewelAchieved<9) go=2;
			else if(Org.instance.LewelAchieved>=9) go=4;

			yield return null;
			Transform tak = PoolManager.Pools["L"].Spawn(LewelSpawn.instance.CarScigacze[Random.Range(0,go)],TAk.position,Quaternion.identity);
			HomeSkr.Zespamowane.Add(tak);
		}
		
		
		trans=HomeSpawner3;
		for(int i=0;i<trans.Length;i++){
			Transform TAk=trans[i];
			yield return null;
			Transform tak = PoolManager.Pools["L"].Spawn(LewelSpawn.instance.DomyPref[2],TAk.position,Quaternion.identity);
			HomeSkr.Zespamowane.Add(tak);
		}
		trans=SpamerUfo;
		for(int i=0;i<trans.Length;i++){
			Transform Ufo=trans[i];
			yield return null;
			// Below level 6 each UFO point spawns enemies instead. From level 80 on, SplitChance
			// chooses between UFO paths 0 and 1.
			if(Org.instance.LewelAchieved>=6){
				if(Org.instance.LewelAchieved<80){
					// The UFO prefab is loaded from Resources by path on every iteration.
					Transform Transu = Resources.Load(LewelSpawn.instance.Ufos[0], typeof(Transform)) as Transform;
					Transform tak = PoolManager.Pools["L"].Spawn(Transu,Ufo.position,Quaternion.identity);
					HomeSkr.Zespamowane.Add(tak);
					
				}else{
					if(ExtRandom<bool>.SplitChance()){
						Transform Transu = Resources.Load(LewelSpawn.instance.Ufos[0], typeof(Transform)) as Transform;
						Transform tak = PoolManager.Pools["L"].Spawn(Transu,Ufo.position,Quaternion.identity);
						HomeSkr.Zespamowane.Add(tak);
					}else{
						Transform Transu = Resources.Load(LewelSpawn.instance.Ufos[1], typeof(Transform)) as Transform;
						Transform tak = PoolManager.Pools["L"].Spawn(Transu,Ufo.position,Quaternion.identity);
						HomeSkr.Zespamowane.Add(tak);
					}
				}
				
			}else{
				HomeSkr.SpamujWrogowTutaj(Ufo.position,0.5f);
			}
		}
		
		// Only one randomly chosen combine point is used, with racer index 4 or 5 because the
		// upper bound 6 is exclusive. Unlike the loops, there is no frame wait here.
		if(KombainSpamer.Length>0){
			int Ktory=Random.Range(0,KombainSpamer.Length);
			
			int kt=Random.Range(4,6);
			Transform tak = PoolManager.Pools["L"].Spawn(LewelSpawn.instance.CarScigacze[kt],KombainSpamer[Ktory].position,Quaternion.identity);
			HomeSkr.Zespamowane.Add(tak);
		}
		// Likewise, one random mower point is used, always with racer index 3.
		if(KosiarkaSpamer.Length>0){
			int Ktory=Random.Range(0,KosiarkaSpamer.Length);
			
			Transform tak = PoolManager.Pools["L"].Spawn(LewelSpawn.instance.CarScigacze[3],KosiarkaSpamer[Ktory].position,Quaternion.identity);
			HomeSkr.Zespamowane.Add(tak);
		}
		
		trans=SpamerTruck;
		for(int i=0;i<trans.Length;i++){
			Transform Truci=trans[i];
			yield return null;
			Transform tak = PoolManager.Pools["L"].Spawn(LewelSpawn.instance.Truck[0],Truci.position,Quaternion.identity);
			HomeSkr.Zespamowane.Add(tak);
		}
		
		trans=WrogSpamer;
		for(int i=0;i<trans.Length;i++){
			Transform Ufo=trans[i];
			yield return null;
			HomeSkr.SpamujWrogowTutaj(Ufo.position,0.5f);
		}
		
		yield return null;
		trans=SpamMebleM;
		for(int i=0;i<trans.Length;i++){
			Transform Transu=trans[i];
			yield return null;
			// Furniture keeps the spawner's rotation, whereas earlier items use the identity
			// rotation.
			Transform tak = PoolManager.Pools["L"].Spawn(LewelSpawn.instance.MebleMiasto[Random.Range(0,LewelSpawn.instance.MebleMiasto.Length)],Transu.transform.position,Transu.transform.rotation);
			HomeSkr.Zespamowane.Add(tak);
		}
		
		yield return null;
		trans=RoboSpawner;
		for(int i=0;i<trans.Length;i++){
			Transform Transu=trans[i];
			yield return null;
			// Spiders need a level above 50, and dragons below need one above 120. Points that
			// fail the check spawn nothing but still cost their frame wait.
			if(Org.instance.LewelAchieved>50){
				Transform Transy = Resources.Load("Pojazdy/Pajak", typeof(Transform)) as Transform;
				
				Transform tak = PoolManager.Pools["L"].Spawn(Transy,Transu.transform.position,Transu.transform.rotation);
				HomeSkr.Zespamowane.Add(tak);
			}
			
		}
		
		yield return null;
		trans=SmokSp;
		for(int i=0;i<trans.Length;i++){
			Transform Transu=trans[i];
			yield return null;
			if(Org.instance.LewelAchieved>120){
				Transform Transy = Resources.Load("Pojazdy/SmokKont", typeof(Transform)) as Transform;
				
				Transform tak = PoolManager.Pools["L"].Spawn(Transy,Transu.transform.position,Transu.transform.rotation);
				HomeSkr.Zespamowane.Add(tak);
			}
		}
		
		yield return null;
		trans=CzolgSp;
		for(int i=0;i<trans.Length;i++){
			Transform Transu=trans[i];
			yield return null;
		}
	}
}
