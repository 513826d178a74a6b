/*
 * Builds a city segment from pooled prefabs each time the object is spawned: a building of one or
 * two random steps topped by a roof, a road piece, or, for a gap, one filler child chosen by gap
 * length. A building is made by a chain of coroutines that yield a frame between parts: the floors
 * come first, then the roof, with walls, windows, furniture, coins, enemies and UFOs placed along
 * the way. These coroutines share pozPietra (the height reached), SpamowanePitetro (the last floor
 * or roof spawned) and ByloPodwojne, so their steps must run in order. Every piece spawned into
 * pool L is recorded in Zespamowane and returned to the pool when this object is despawned.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Home : MonoBehaviour {
	
	public Transform Srodek;
	public Transform Koniec;
	/// <summary>
	/// X origin for every building part. Start creates a child at this object's own position if
	/// none is assigned.
	/// </summary>
	public Transform Begin;
	/// <summary>
	/// Resource paths. A building only ever uses element 0 as its single floor, while a road draws
	/// from every entry.
	/// </summary>
	public string[] PietroStr;
	public string[] DostawkaP1;
	public string[] DostawkaL2;
	public Transform[] PodwojnePietr0;
	public Transform[] PietrRest;
	public Transform[] CoinsPietro;
	public string[] DachStr;
	public string[] Sciana;
	public Transform[] DachyCoin;
	public Transform[] CzyOkna;
	public string[] TloBgStr;
	/// <summary>
	/// Each piece spawned into pool L is added here so OnDespawned can return it.
	/// </summary>
	public List<Transform> Zespamowane;
	public Transform[] TrigerSpamery;
	/// <summary>
	/// Height of one storey, added to pozPietra once per step and once more for a double floor.
	/// </summary>
	public float WysokoscPietra;
	public bool LosowanieOkien = true;
	public bool MebleNaDachu = true;
	public float MebleOffset = 2.4f;
	/// <summary>
	/// Running vertical offset above transform.y where the next part goes.
	/// </summary>
	private float pozPietra;
	public int WylosowanaIloscP;
	public int iloscPieter;
	/// <summary>
	/// Step index that gets enemies. It equals the step count for the roof, and anything higher
	/// means roof coins instead.
	/// </summary>
	public int piteroWrogow;
	public Transform Center;
	private int WylosowanyDach;
	/// <summary>
	/// Furniture indices already used in the current building.
	/// </summary>
	public List<int> WylosMeble;
	
	public int Rodzaje; // 0 or 1 (1- droga)

	private int[] RodzajWroga;
	private int[] RodzajWrogaWeight;
	
	public bool WylSpamMebli;
	
	public bool Restauracja;
	public bool ByloPodwojne;
	
	public  bool Przerwa;
	public  bool JestemDrogą;
	
	/// <summary>
	/// Selects the filler array: 10, 20, 30 or 50.
	/// </summary>
	public int DlugoscPrzerwy;
	public Transform[] MiedzyPrzerwami10;
	public Transform[] MiedzyPrzerwami20;
	public Transform[] MiedzyPrzerwami30;
	public Transform[] MiedzyPrzerwami50;
	
	private Transform SpamowanePitetro;
	private bool TojestDach;
	/// <summary>
	/// Index of the last road piece spawned, which the next draw excludes.
	/// </summary>
	private int LastDroga;
	
	void OnEnable () {
		

	}
	
	void Start () {
		if(Begin == null)
		{
			GameObject g = new GameObject("BeginTemp");
			g.transform.parent = transform;
			g.transform.localPosition = new Vector3(0,0,0);
			Begin = g.transform;
		}
		
		// Seeds the exclusion, so even the first road draw skips one random index.
		LastDroga = Random.Range(0,PietroStr.Length);
	}
	
	void OnSpawned()
	{	
		if(Przerwa == false)
		{
			// Reset because a pooled instance keeps the height it reached on its previous use.
			pozPietra = 0;
			
			if(Rodzaje == 0)
			{
				StartCoroutine	("SpampwaniePieter");
			}
			
			else
			if(Rodzaje == 1)
			{
				StartCoroutine	("SpamDrogi");
			}
		}	
			
		else
		{	
			// Hides every filler so that only the one JestemPrzerwa picks ends up visible.
			foreach(Transform t in MiedzyPrzerwami10)
			{
				t.gameObject.SetActive(false);
			}
			
			foreach(Transform t in MiedzyPrzerwami20)
			{
				t.gameObject.SetActive(false);
			}
			
			foreach(Transform t in MiedzyPrzerwami30)
			{
				t.gameObject.SetActive(false);
			}
			
			foreach(Transform t in MiedzyPrzerwami50)
			{
				t.gameObject.SetActive(false);
			}
			
			StartCoroutine("JestemPrzerwa");
			SpamujTlo();
		
		}
		
		if(JestemDrogą)
		if(TloBgStr.Length > 0)
		{
			SpamujTlo();
		}
	}
	
	void SpamujTlo()
	{
		float najszybszy = 0;
		int jakies = LewelSpawn.instance.TloBg.Count;
		foreach(ParalaksaMini par in LewelSpawn.instance.TloBg)
		{
			// Keeps the most negative Odleglosc among active layers, since a positive value never
			// replaces the starting 0.
			if(par.Odleglosc < najszybszy)
			if(par.gameObject.activeSelf == true)
			{
				najszybszy = par.Odleglosc;
				
			}
			jakies++;
		}
		
		// jakies starts at the list count and only grows, so it is zero only for an empty list.
		// Example: active layers at -20 and -75 give -75, so a new background is spawned.
		if(najszybszy < -60 || jakies == 0)
		{
			// Placed 5 units left of this object at depth 5. It is not added to Zespamowane, so
			// OnDespawned leaves it alone.
			PathologicalGames.PoolManager.Pools["Tlo"].Spawn(Resources.Load(TloBgStr[Random.Range(0,TloBgStr.Length)], typeof(Transform)) as Transform, new Vector3(transform.position.x-5,transform.position.y,5), Quaternion.identity);
		}
	}
	
	IEnumerator JestemPrzerwa(){
		
		yield return null;
			
		// Any other length activates no filler.
		switch(DlugoscPrzerwy)
		{
			case 10: 
				int rrr = Random.Range(0,MiedzyPrzerwami10.Length);
				MiedzyPrzerwami10[rrr].gameObject.SetActive(true);
				MiedzyPrzerwami10[rrr].gameObject.SendMessage("Spamuj");
				break;
			
			case 20:
				 rrr = Random.Range(0,MiedzyPrzerwami20.Length);
				MiedzyPrzerwami20[rrr].gameObject.SetActive(true);
				MiedzyPrzerwami20[rrr].gameObject.SendMessage("Spamuj");
				break;
			
			case 30:
				 rrr = Random.Range(0,MiedzyPrzerwami30.Length);
				MiedzyPrzerwami30[rrr].gameObject.SetActive(true);
				MiedzyPrzerwami30[rrr].gameObject.SendMessage("Spamuj");
				break;
			
			case 50:
				 rrr = Random.Range(0,MiedzyPrzerwami50.Length);
				MiedzyPrzerwami50[rrr].gameObject.SetActive(true);
				MiedzyPrzerwami50[rrr].gameObject.SendMessage("Spamuj");
				
				break;
		}
	}

	IEnumerator SpamDrogi()
	{
		yield return null;
		
		int[] droge;
		int[] waga;
		
		droge = new int[PietroStr.Length];
		waga = new int[PietroStr.Length];
		
		for(int i = 0; i < droge.Length; i++ )
		{
			droge[i] = i;
		}
		
		// Weight 0 for the previous piece stops the same road from being drawn twice in a row.
		// Example: three pieces and LastDroga 1 give weights {100, 0, 100}.
		for(int i = 0; i < waga.Length; i++ )
		{
			if(LastDroga != i)
			{
				waga[i] = 100;
			}
			else
			{
				waga[i] = 0;
			}
		}
		
		int waa = ExtRandom<int>.WeightedChoice(droge, waga);
		
		LastDroga = waa;
		
		Transform actDroga = PathologicalGames.PoolManager.Pools["L"].Spawn(Resources.Load(PietroStr[waa], typeof(Transform)) as Transform, new Vector3(transform.position.x, transform.position.y,0), Quaternion.identity);
		Zespamowane.Add(actDroga);
		
		droga proste = actDroga.GetComponent<droga>();
		// Gives the road piece a reference back to this instance.
		proste.HomeSkr = this;
	}

	IEnumerator SpampwaniePieter()
	{ 	
		// Integer Random.Range excludes its upper bound, so this gives 1 or 2 steps. A double
		// floor still counts as one step.
		iloscPieter = Random.Range(1,3);
		
		
		piteroWrogow = 0;
			
		do
		{
			// Redrawn once per frame from the previous building's value plus an offset of -3..3,
			// until the result lies in 0..iloscPieter+1. Example: a previous value of 4 with two
			// steps accepts 1, 2 or 3.
			piteroWrogow = LewelSpawn.instance.OldPietroWrogow + Random.Range(-3, 4);
			yield return null;
		}
		while(piteroWrogow-1 > iloscPieter || piteroWrogow < 0);
		
		// Stored so that the next building's enemy step stays within 3 of this one.
		LewelSpawn.instance.OldPietroWrogow = piteroWrogow;
		
		WylosowanaIloscP = iloscPieter;
		
		while(iloscPieter > 0)
		{
			// Index of the current step, with 0 for the ground.
			int zbudowane = WylosowanaIloscP - iloscPieter;
			
			TojestDach = false;
			
			// The first and second step attachments sit at base height, not at pozPietra.
			if(zbudowane == 0 && DostawkaP1.Length > 0)
			{
				Transform go = PathologicalGames.PoolManager.Pools["L"].Spawn(Resources.Load(DostawkaP1[0], typeof(Transform)) as Transform, 
				new Vector3(Begin.position.x,transform.position.y,transform.position.z), Quaternion.identity);
		
				go.gameObject.SetActiveRecursively(true);
				Zespamowane.Add(go);
			}
			
			if(zbudowane == 1 && DostawkaL2.Length > 0)
			{
				Transform go = PathologicalGames.PoolManager.Pools["L"].Spawn(Resources.Load(DostawkaL2[0], typeof(Transform)) as Transform, 
				new Vector3(Begin.position.x,transform.position.y,transform.position.z), Quaternion.identity);
		
				go.gameObject.SetActiveRecursively(true);		
				Zespamowane.Add(go);
			}
		
			if(Sciana.Length > 0)
			if(ExtRandom<bool>.SplitChance() == true)
			{
				SpamujSciane();
			}
			
			if(PodwojnePietr0.Length <= 0)
			{
				SpamowanePitetro = PathologicalGames.PoolManager.Pools["L"].Spawn(Resources.Load(PietroStr[0], typeof(Transform)) as Transform, 
				new Vector3(Begin.position.x,transform.position.y+pozPietra,transform.position.z), Quaternion.identity);
				SpamowanePitetro.gameObject.SetActiveRecursively(true);
				Zespamowane.Add(SpamowanePitetro);
			}
		
			else
			{
				bool sss = ExtRandom<bool>.SplitChance();
				
				// In a restaurant building only the ground floor may draw a single floor. Higher
				// steps skip it, and since the restaurant branch needs zbudowane 0, they always
				// take a double floor.
				if( Restauracja == true && zbudowane != 0)
				{
					sss = false;
				}
			
			
				if(sss == true)
				{
				SpamowanePitetro = PathologicalGames.PoolManager.Pools["L"].Spawn(Resources.Load(PietroStr[0], typeof(Transform)) as Transform, 
				new Vector3(Begin.position.x,transform.position.y+pozPietra,transform.position.z), Quaternion.identity);
				SpamowanePitetro.gameObject.SetActiveRecursively(true);
				Zespamowane.Add(SpamowanePitetro);
				}
				else
				if(ExtRandom<bool>.SplitChance() == true && PietrRest.Length > 0 && zbudowane == 0)
				{
					SpamowanieRestauracji();
				}
				
				else
				{
					// Spawned straight from the Transform array, unlike the Resources paths used
					// for single floors.
					SpamowanePitetro = PathologicalGames.PoolManager.Pools["L"].Spawn(PodwojnePietr0[Random.Range(0,PodwojnePietr0.Length)], 
					new Vector3(Begin.position.x,transform.position.y+pozPietra,transform.position.z), Quaternion.identity);
					SpamowanePitetro.gameObject.SetActiveRecursively(true);
					Zespamowane.Add(SpamowanePitetro);
					// First storey of a double floor. The second is added at the end of the step,
					// so the window goes on the upper storey and the next step starts two storeys
					// up.
					pozPietra += WysokoscPietra;
					ByloPodwojne = true;
				}
			}
			
			yield return null;
			
			if(LosowanieOkien == true)
			{
				// Index 0 or 1, so CzyOkna needs at least two entries.
				Transform okno = PathologicalGames.PoolManager.Pools["L"].Spawn(CzyOkna[Random.Range(0,2)], 
				new Vector3(Begin.position.x,transform.position.y+pozPietra,transform.position.z), Quaternion.identity);
				okno.gameObject.SetActiveRecursively(true);
				Zespamowane.Add(okno);
			}
			
			yield return null;
			
			if(zbudowane != piteroWrogow)
			{
				if(ByloPodwojne == false)
				SpamujMeble();
			}
			else
			{
				// Waits for the whole enemy group before pozPietra moves on to the next step.
				yield return StartCoroutine("SpamujWrogowNaPietrach");
			}
			
			pozPietra += WysokoscPietra;
			iloscPieter -= 1;
			ByloPodwojne = false;
			
		}
		
		
		// Lets SpamujMeble apply MebleNaDachu to calls made for the roof.
		TojestDach = true;
		StartCoroutine("SpampwanieDachu");
	}
	
	void SpamujSciane()
	{
		Transform sciana = Resources.Load(Sciana[0], typeof(Transform)) as Transform;
		Transform go = PathologicalGames.PoolManager.Pools["L"].Spawn(sciana, 
		new Vector3(Begin.position.x,transform.position.y+pozPietra,transform.position.z), Quaternion.identity);

		go.gameObject.SetActiveRecursively(true);
		Zespamowane.Add(go);
	}
	
	void SpamowanieRestauracji()
	{
		SpamowanePitetro = PathologicalGames.PoolManager.Pools["L"].Spawn(PietrRest[0], 
		new Vector3(Begin.position.x,transform.position.y+pozPietra,transform.position.z), Quaternion.identity);
		SpamowanePitetro.gameObject.SetActiveRecursively(true);
		Zespamowane.Add(SpamowanePitetro);
	}
	
	IEnumerator SpampwanieDachu()
	{ 	
		// The loop has brought iloscPieter to 0, so this equals the step count. It matches
		// piteroWrogow only when the roof is the enemy step.
		int zbudowane = WylosowanaIloscP - iloscPieter;
		
		yield return null;
		
		// This index also picks from DachyCoin in SpamujNaDachu, so the two arrays pair up by
		// position.
		WylosowanyDach = Random.Range( 0, DachStr.Length );
		
		SpamowanePitetro = PathologicalGames.PoolManager.Pools["L"].Spawn(Resources.Load(DachStr[WylosowanyDach], typeof(Transform)) as Transform, 
		new Vector3(Begin.position.x,transform.position.y+pozPietra,transform.position.z), Quaternion.identity);
		
		SpamowanePitetro.gameObject.SetActiveRecursively(true);
		Zespamowane.Add(SpamowanePitetro);
		
		if(zbudowane != piteroWrogow)
		{
			if(MebleNaDachu == true)
			SpamujMeble();
		}
		
			if(zbudowane == piteroWrogow)
			{
				yield return StartCoroutine("SpamujWrogowNaPietrach");
				yield return null;
			}
		
		// Roof coins appear only when neither a floor nor the roof received enemies.
		if(piteroWrogow > zbudowane)
		StartCoroutine("SpamujNaDachu");
		
		yield return null;
	}
	
	IEnumerator SpamujWrogowNaPietrach()
	{
			// Uses the last floor or roof spawned, whose prefab must carry a pietro component with
			// at least one WrogSpam point.
			pietro piter = SpamowanePitetro.GetComponent<pietro>();
			yield return StartCoroutine(SpamujWroga(piter.WrogSpam[Random.Range(0,piter.WrogSpam.Length)].position,2.4f,2.4f,true));
		
			if(piter.UfoSpam.Length > 0)
			{
				// A UFO needs a spawn point, a level above 15 and a coin flip.
				if(Org.instance.LewelAchieved > 15 )
				if(ExtRandom<bool>.SplitChance() == true)
				{
					SpamujUfa(piter.UfoSpam[0].position);
				}
			}
	}
	
	void SpamujUfa(Vector3 pozzz)
	{
		// Always the first UFO path.
		Transform ufon = Resources.Load(LewelSpawn.instance.Ufos[0], typeof(Transform)) as Transform;
		Transform go = PathologicalGames.PoolManager.Pools["L"].Spawn(ufon,pozzz,Quaternion.identity);
		
		Zespamowane.Add(go);

	}

	void SpamujMeble()
	{
		
		// Repeated here because SpamujWroga also calls this on the roof.
		if(TojestDach == true && MebleNaDachu == false)
			return;
		
		// Setting WylSpamMebli turns off furniture entirely.
		if(!WylSpamMebli)
		{
			
			int ZlosowanyMeble = Random.Range(0, LewelSpawn.instance.Meble.Length);
			
			// Redraws while the pick matches a piece already used in this building and an unused
			// one is left. The list is emptied on despawn.
			foreach(int r in WylosMeble)
			{
				if(ZlosowanyMeble == r)
				{
					while(WylosMeble.Contains(ZlosowanyMeble) && WylosMeble.Count < LewelSpawn.instance.Meble.Length)
					{
						ZlosowanyMeble = Random.Range(0, LewelSpawn.instance.Meble.Length);
					}
				}
			}
			
			WylosMeble.Add(ZlosowanyMeble);
			
			// Randomly offset by up to MebleOffset on either side of Center, on the current
			// storey, at z 0.
			Transform gos = PathologicalGames.PoolManager.Pools["L"].Spawn(LewelSpawn.instance.Meble[ZlosowanyMeble], 
			new Vector3(Center.position.x + Random.Range(-MebleOffset,MebleOffset),transform.position.y+pozPietra,0), Quaternion.identity);
		
			gos.gameObject.SetActiveRecursively(true);
			Zespamowane.Add(gos);
		}
	}
	
	IEnumerator SpamujNaDachu()
	{
		if(DachyCoin.Length > 0)
		{
		// Uses the same index as the roof chosen from DachStr.
		Transform go = PathologicalGames.PoolManager.Pools["L"].Spawn(DachyCoin[WylosowanyDach], 
		new Vector3(Begin.position.x,transform.position.y+pozPietra,0), Quaternion.identity);
		Zespamowane.Add(go);
		
		go.gameObject.SetActiveRecursively(true);
		}
		
		yield return null;
	}
	
	public void SpamujWrogowTutaj(Vector3 Pozycja, float OffsetX, float OffsetY = 0, bool zMeblami = false)
	{
		// Lets other objects start an enemy group without having to run the coroutine themselves.
		StartCoroutine(SpamujWroga(Pozycja,OffsetX,OffsetY,zMeblami));
	}
	
	public IEnumerator SpamujWroga(Vector3 Pozycja, float OffsetX, float OffsetY, bool zMeblami)
	{
		int trudonosc = Mathf.CeilToInt(LewelSpawn.instance.Trudonosc);
		
		// Recomputed on each call so the weights follow the current level and difficulty.
		UstalWrogow();
		
		if(ExtRandom<int>.Chance(trudonosc,25) == true)
		{
			
			int ileeeeee = Random.Range(1,4);
			
			// Random.Range(1,1) and Random.Range(1,2) both return 1, so below 25 the group is
			// always one enemy. From 25 to 49 it can be two after level 6, from 50 to 99 up to
			// five, and at 100 or more 1..3 regardless of level. Example: a difficulty of 37.2
			// rounds to 38, and at level 8 that gives 1 or 2 enemies.
			if(trudonosc <25)
			{
				if(Org.instance.LewelAchieved <= 6)
					ileeeeee = Random.Range(1,1);
				else
					ileeeeee = Random.Range(1,2);
			}
			else 
			if( trudonosc >= 25 && trudonosc < 50)
			{
				if(Org.instance.LewelAchieved <= 6)
					ileeeeee = Random.Range(1,1);
				else
					ileeeeee = Random.Range(1,3);
			}
			else 
			if( trudonosc >= 50 && trudonosc < 100)
			{
				if(Org.instance.LewelAchieved <= 6)
					ileeeeee = Random.Range(1,1);
				else
				if(Org.instance.LewelAchieved > 6)
					ileeeeee = Random.Range(1,6);
			}
			
			// Furniture comes with the group only on a single floor and only when the caller asks
			// for it.
			if(ExtRandom<int>.Chance(60,40) == true)
			if(ByloPodwojne == false)
			if(zMeblami == true)
			SpamujMeble();
			
			// One type is drawn for the whole group.
			int WylosowanyWrog = ExtRandom<int>.WeightedChoice(RodzajWroga, RodzajWrogaWeight);
	
			// Spawns one enemy per frame at a random x within OffsetX of the position, keeping its
			// y.
			while(ileeeeee > 0)
			{
				Transform wrogTrans = PathologicalGames.PoolManager.Pools["L"].Spawn(LewelSpawn.instance.Wrogowie[WylosowanyWrog], 
				new Vector3(Pozycja.x+Random.Range(-OffsetX,OffsetX),
				Pozycja.y,
				0),Quaternion.identity);
				Zespamowane.Add(wrogTrans);
				ileeeeee--;
				yield return null;
			}
		}
		
		else
		{
			if(CoinsPietro.Length > 0 && ByloPodwojne == false)
			{
				// Integer Random.Range(0,1) returns 0, so only the first coin prefab is used.
				Transform go = PathologicalGames.PoolManager.Pools["L"].Spawn(CoinsPietro[Random.Range(0,1)], 
				new Vector3(Center.position.x,
				transform.position.y+pozPietra,
				0), Quaternion.identity);
				Zespamowane.Add(go);
				
				go.gameObject.SetActiveRecursively(true);
			}
			
			yield return null;
		}
		
		yield return null;
	}
	
	void UstalWrogow()
	{
		int Trudonosc = Mathf.CeilToInt(LewelSpawn.instance.Trudonosc);
	
		// Each level band adds one more enemy type. Example: level 12 with difficulty 40 gives
		// {100,20,20,0,0,0}, and integer halving makes a difficulty of 1 add weight 0.
		if(Org.instance.LewelAchieved < 4)
		{
			RodzajWroga =       new int[] {0,1,2,3,4,5};
			RodzajWrogaWeight = new int[] {100,0,0,0,0,0};
		}
		else
		if(Org.instance.LewelAchieved >= 4 && Org.instance.LewelAchieved < 10)
		{
			RodzajWroga =       new int[] {0,1,2,3,4,5};
			RodzajWrogaWeight = new int[] {100,Trudonosc/2,0,0,0,0};
		}
		else
		if(Org.instance.LewelAchieved >= 10 && Org.instance.LewelAchieved < 15)
		{
			RodzajWroga =       new int[] {0,1,2,3,4,5};
			RodzajWrogaWeight = new int[] {100,Trudonosc/2,Trudonosc/2,0,0,0};
		}
		else
		if(Org.instance.LewelAchieved >= 15 && Org.instance.LewelAchieved < 29)
		{
			RodzajWroga =       new int[] {0,1,2,3,4,5};
			RodzajWrogaWeight = new int[] {100,Trudonosc/2,Trudonosc/2,Trudonosc/2,0,0};
		}
		else
		if(Org.instance.LewelAchieved >= 29 && Org.instance.LewelAchieved < 150)
		{
			RodzajWroga =       new int[] {0,1,2,3,4,5};
			RodzajWrogaWeight = new int[] {100,Trudonosc/2,Trudonosc/2,Trudonosc/2,Trudonosc/2,0};
		}
		else
		if(Org.instance.LewelAchieved >= 150)
		{
			RodzajWroga =       new int[] {0,1,2,3,4,5};
			RodzajWrogaWeight = new int[] {100,Trudonosc/2,Trudonosc/2,Trudonosc/2,Trudonosc/2,Trudonosc};
		}
		
	}
	
	void SpamujWrogaNaDachu()
	{
			// Same coin placement as the no-enemy branch of SpamujWroga.
			Transform go = PathologicalGames.PoolManager.Pools["L"].Spawn(CoinsPietro[Random.Range(0,1)], 
			new Vector3(Center.position.x,
			transform.position.y+pozPietra,
			0), Quaternion.identity);
			Zespamowane.Add(go);
			
			go.gameObject.SetActiveRecursively(true);
	}
	
	void OnDespawned()
	{	
	// When KasowanieMiasta is set, the pieces are not despawned here, but both lists are still
	// cleared.
	if(LewelSpawn.instance.KasowanieMiasta == false)
	{
	foreach(Transform trn in Zespamowane)
		{
			PathologicalGames.PoolManager.Pools["L"].Despawn(trn);
		}
	}
	Zespamowane.Clear();
	// Clearing this resets the furniture uniqueness check for the next building.
	WylosMeble.Clear();
	gameObject.SetActive(false);
	}
	
}
