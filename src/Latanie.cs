/*
 * Drives one enemy aircraft through a chain of coroutines. It claims a free target on its current
 * side in the shared Baza.instance.ZajeteCele list, flies to an offset point and then onto the
 * target, raises JestAtak, retreats, releases the claim, and then either searches again or crosses
 * to the other side past CelSrodek. A Desantowiec may instead fly to a drop point and spawn three
 * pooled soldiers. Each coroutine starts the next one when it finishes, so one movement chain runs
 * until bazaKoniec sets Koniec and OdlatujDoDomu sends the craft upward.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;
using System.Collections.Generic;

public class Latanie : MonoBehaviour {

	/// <summary>
	/// Only MegaBoss uses this direction sign in place of rotation: JestemPoR sets it to 1 when
	/// false and -1 when true.
	/// </summary>
	public int Kierunek=-1;
	public float speed=20f;
	public Transform Target;
	/// <summary>
	/// Distance to the current waypoint. Each leg resets it to 1000 so its while loop runs at least
	/// once.
	/// </summary>
	public float odl=1000;
	public delegate void Atack();
	/// <summary>
	/// Strzelanie raises this once per attack. It stays null while nothing subscribes.
	/// </summary>
	public event Atack JestAtak;
	private Transform trans;
	public bool JestemPoRTemp;
	/// <summary>
	/// The setter uses trans, which Start caches. False faces a normal craft to y 0, true faces it
	/// to y 180, and x and z are kept. MegaBoss keeps its rotation and flips Kierunek instead.
	/// </summary>
	public bool JestemPoR
	{
		get 
		{ 
			return JestemPoRTemp;
		}
		set 
		{
			JestemPoRTemp=value;
			if(!value)
			{
				if(!MegaBoss){
					trans.localEulerAngles=new Vector3(trans.localEulerAngles.x,0f,trans.localEulerAngles.z);
				}else{
					Kierunek=1;
				}
			}
			else if(value)
			{
				if(!MegaBoss){
					trans.localEulerAngles=new Vector3(trans.localEulerAngles.x,180f,trans.localEulerAngles.z);
				}else{
					Kierunek=-1;
				}

			}
		}
	}

	public AudioClip FlyIn;
	public AudioClip FlyOut;
	public AudioClip Ha;
	/// <summary>
	/// Each spawned soldier decrements this, but DesantEtap1 checks it only before a drop. A drop
	/// starting at 1 still spawns three and leaves -2.
	/// </summary>
	public int MaxDesant=100;
	public bool Desantowiec;
	public Transform SpamerPoz;
	public bool Koniec;
	/// <summary>
	/// Start overrides this with 14 for a MegaBoss. PodrozDoCelu2 passes it to the camera before
	/// the final approach.
	/// </summary>
	public float OddalenieCam=9f;
	public bool MegaBoss;
	
	void Start()
	{
		trans=transform;
		if(Baza.instance!=null)
		{
			if(!JestemPoR)
			{
				StartCoroutine(SZukanieWolnegoCeluL());
			}
			else
			{
				StartCoroutine(SZukanieWolnegoCeluR());
			}
		}
		if(MegaBoss)
		{
			OddalenieCam=14f;
		}
	}

	void OnEnable()
	{
		// Paired with the removal in OnDisable, so only enabled craft react to the base ending.
		// Unlike Start, this does not check Baza.instance for null.
		Baza.instance.bazaKoniec+=bazaKoniec;
	}

	void OnDisable()
	{
		Baza.instance.bazaKoniec-=bazaKoniec;
		// Releases the claimed target so other aircraft can pick it.
		if(Target!=null && Baza.instance!=null)
		{
			Baza.instance.ZajeteCele.Remove(Target);
		}
	}

	void bazaKoniec()
	{
		Koniec=true;
		StartCoroutine(OdlatujDoDomu());
	}

	IEnumerator SZukanieWolnegoCeluL()
	{
		if(Koniec)
		{
			yield break;
		}
		// Drop branch: a coin flip, a cap of 6 live dropped enemies, and only for Desantowiec
		// craft.
		if(ExtRandom<bool>.SplitChance() && Baza.instance.DesantEnemy<=6 && Desantowiec)
		{
			StartCoroutine(DesantEtap1());
			yield break;
		}
		bool znaleziony=false;
		// The first free visible target is claimed in ZajeteCele, so other aircraft skip it.
		foreach(Transform d in Baza.instance.CelWidziL)
		{
			bool czyZajety=false;
			for(int i=0;i<Baza.instance.ZajeteCele.Count;i++)
			{
				if(Baza.instance.ZajeteCele[i]==d)
				{
					czyZajety=true;
					break;
				}
			}
			if(!czyZajety){
				znaleziony=true;
				Target=d;
				Baza.instance.ZajeteCele.Add(Target);
				StartCoroutine(PodrozDoCelu());
				break;
			}
		}
		if(znaleziony){
			yield break;
		}
		// Random fallback: one pick from CelL per physics step, at most 50 tries. proba outlives
		// the loop, so breaking on the 7th try leaves it at 6. Exhausting all tries leaves 50 and
		// sends the craft across via ZmienStrone.
		int proba;
		for(proba=0;proba<50;proba++)
		{
			yield return new WaitForFixedUpdate();
			Target=ExtRandom<Transform>.Choice(Baza.instance.CelL);
			bool czyZajety=false;
			foreach(Transform d in Baza.instance.ZajeteCele)
			{
				if(d==Target)
				{
					czyZajety=true;
					break;
				}
			}
			if(!czyZajety){
				Baza.instance.ZajeteCele.Add(Target);
				StartCoroutine(PodrozDoCelu());
				break;
			}
		}
		if(proba>=50)
		{
			ZmienStrone();
		}
	}
	
	/// <summary>
	/// Mirrors SZukanieWolnegoCeluL, using CelWidziR and CelR.
	/// </summary>
	IEnumerator SZukanieWolnegoCeluR()
	{
		if(Koniec)
		{
			yield break;
		}
		if(ExtRandom<bool>.SplitChance() && Baza.instance.DesantEnemy<=6 && Desantowiec)
		{
			StartCoroutine(DesantEtap1());
			yield break;
		}
		bool znaleziony=false;
		foreach(Transform d in Baza.instance.CelWidziR)
		{
			bool czyZajety=false;
			for(int i=0;i<Baza.instance.ZajeteCele.Count;i++)
			{
				if(Baza.instance.ZajeteCele[i]==d)
				{
					czyZajety=true;
					break;
				}
			}
			if(!czyZajety){
				znaleziony=true;
				Target=d;
				Baza.instance.ZajeteCele.Add(Target);
				StartCoroutine(PodrozDoCelu());
				break;
			}
		}
		if(znaleziony){
			yield break;
		}
		int proba;
		for(proba=0;proba<50;proba++)
		{
			yield return new WaitForFixedUpdate();
			Target=ExtRandom<Transform>.Choice(Baza.instance.CelR);
			bool czyZajety=false;
			foreach(Transform d in Baza.instance.ZajeteCele)
			{
				if(d==Target)
				{
					czyZajety=true;
					break;
				}
			}
			if(!czyZajety){
				Baza.instance.ZajeteCele.Add(Target);
				StartCoroutine(PodrozDoCelu());
				break;
			}
		}
		if(proba>=50)
		{
			ZmienStrone();
		}
	}

	IEnumerator DesantEtap1()
	{
		if(MaxDesant>0)
		{
			Target=ExtRandom<Transform>.Choice(Baza.instance.CelDesant);
			// Turns toward the drop target by setting JestemPoR from the relative x. The setter
			// updates the facing.
			if(Target.position.x>trans.position.x && JestemPoR)
			{
				JestemPoR=false;
			}
			if(Target.position.x<trans.position.x && !JestemPoR)
			{
				JestemPoR=true;
			}
			yield return null;
			odl=1000f;
			float odlGracza = Vector3.Distance(trans.position,Master.instance.Player.position);
			// Volume is 4 divided by the player distance, so a craft 8 units away plays at 0.5.
			AudioManager.instance.Audio3S(FlyIn,Random.Range(0.56f,1.34f),(2/odlGracza)*2);
			while(odl>0.4f)
			{
				yield return new WaitForFixedUpdate();
				if(!Koniec)
				{
					Vector2 pochylenie;
					pochylenie=new Vector2(Target.position.x,Target.position.y)-new Vector2(trans.position.x,trans.position.y);
					pochylenie.Normalize();
					float speed1=speed;
					// The speed is multiplied by the step time, so speed 20 with a 0.02 s fixed
					// step gives 0.4 units per second. While Koniec is set, this loop stops
					// steering and OdlatujDoDomu controls velocity.
					GetComponent<Rigidbody2D>().velocity=pochylenie*speed1*Time.deltaTime;
					odl=Vector2.Distance(new Vector2(Target.position.x,Target.position.y),new Vector2(trans.position.x,trans.position.y));
				}
			}
			GetComponent<Rigidbody2D>().velocity=Vector2.zero;
			yield return new WaitForSeconds(0.6f);
			//spawn desanta
			for(int i=0;i<3;i++)
			{
				yield return new WaitForSeconds(0.2f);
				// Spawns a random enemy prefab from the "Baza" pool at SpamerPoz, then flags it as
				// dropped.
				Transform zolnierz=PoolManager.Pools["Baza"].Spawn(LewelSpawn.instance.WrogoiweBaza[Random.Range(0,LewelSpawn.instance.WrogoiweBaza.Length)],SpamerPoz.position,Quaternion.identity);
				AudioManager.instance.Audio3S(Ha,Random.Range(0.86f,1.34f),1f);
				MaxDesant--;
				Wrog wrog=zolnierz.GetComponent<Wrog>();
				// This counter feeds the 6-enemy gate in both search coroutines.
				Baza.instance.DesantEnemy++;
				wrog.Desantownik=true;
				wrog.Key=false;
				wrog.Wwiezy=true;
			}
		}
		// Searches on whichever side the craft faces now, which the turn above may have changed.
		if(!JestemPoR)
		{
			StartCoroutine(SZukanieWolnegoCeluL());
		}
		else
		{
			StartCoroutine(SZukanieWolnegoCeluR());
		}
	}
	
	IEnumerator PodrozDoCelu()
	{
		yield return null;
		odl=1000f;
		float przesuniecie=0f;
		if(!JestemPoR)
		{
			// A positive offset when not JestemPoR puts the waypoint left of the target, because x
			// minus offset is smaller. On the right side the offset is negative, so the waypoint
			// lies to the right.
			przesuniecie=Random.Range(5,2);
		}
		else
		{
			przesuniecie=Random.Range(-5,-2);
		}
		while(odl>0.4f)
		{
			yield return new WaitForFixedUpdate();
			if(!Koniec)
			{
				Vector2 pochylenie;
				pochylenie=new Vector2(Target.position.x-przesuniecie,Target.position.y)-new Vector2(trans.position.x,trans.position.y);
				pochylenie.Normalize();
				float speed1=speed;
				GetComponent<Rigidbody2D>().velocity=pochylenie*speed1*Time.deltaTime;
				odl=Vector2.Distance(new Vector2(Target.position.x-przesuniecie,Target.position.y),new Vector2(trans.position.x,trans.position.y));
			}
		}
		GetComponent<Rigidbody2D>().velocity=Vector2.zero;
		StartCoroutine(PodrozDoCelu2());
	}
	
	/// <summary>
	/// Second leg: sets the camera zoom, then flies straight onto the target within 0.4 units.
	/// </summary>
	IEnumerator PodrozDoCelu2()
	{
		//kamerastanie
		CameraT.instance.Przyblizenie=OddalenieCam;
		yield return null;
		odl=1000f;
		float odlGracza = Vector3.Distance(trans.position,Master.instance.Player.position);
		AudioManager.instance.Audio3S(FlyIn,Random.Range(0.56f,1.34f),(2/odlGracza)*2);
		while(odl>0.4f)
		{
			yield return new WaitForFixedUpdate();
			if(!Koniec)
			{
				Vector2 pochylenie;
				pochylenie=new Vector2(Target.position.x,Target.position.y)-new Vector2(trans.position.x,trans.position.y);
				pochylenie.Normalize();
				float speed1=speed;
				GetComponent<Rigidbody2D>().velocity=pochylenie*speed1*Time.deltaTime;
				odl=Vector2.Distance(new Vector2(Target.position.x,Target.position.y),new Vector2(trans.position.x,trans.position.y));
			}
		}
		GetComponent<Rigidbody2D>().velocity=Vector2.zero;

		StartCoroutine(Strzelanie());
	}

	IEnumerator Strzelanie()
	{
		if(JestAtak!=null)
		{
			JestAtak();
		}

		// The craft holds its position for 3 seconds because velocity was zeroed before Strzelanie
		// started.
		yield return new WaitForSeconds(3f);

		StartCoroutine(PodrozDoCelu3());
	}
	
	IEnumerator PodrozDoCelu3()
	{
		yield return null;
		odl=1000f;
		float przesuniecie=0f;
		if(!JestemPoR)
		{
			// Retreats to a point 5 to 8 units out on the approach side, with a looser 1-unit
			// arrival tolerance.
			przesuniecie=Random.Range(8,5);
		}
		else
		{
			przesuniecie=Random.Range(-8,-5);
		}
		float odlGracza = Vector3.Distance(trans.position,Master.instance.Player.position);
		AudioManager.instance.Audio3S(FlyOut,Random.Range(0.56f,1.34f),(2/odlGracza)*2);
		while(odl>1f)
		{
			yield return new WaitForFixedUpdate();
			if(!Koniec)
			{
				Vector2 pochylenie;
				pochylenie=new Vector2(Target.position.x-przesuniecie,Target.position.y)-new Vector2(trans.position.x,trans.position.y);
				pochylenie.Normalize();
				float speed1=speed;
				GetComponent<Rigidbody2D>().velocity=pochylenie*speed1*Time.deltaTime;
				odl=Vector2.Distance(new Vector2(Target.position.x-przesuniecie,Target.position.y),new Vector2(trans.position.x,trans.position.y));
			}
		}
		GetComponent<Rigidbody2D>().velocity=Vector2.zero;
		
		Odlatywanie();
	}
	
	void Odlatywanie()
	{
		// Releases the claim before the next search, so the same target can be claimed again.
		Baza.instance.ZajeteCele.Remove(Target);
		// This weighted chance chooses between crossing to the other side and searching again on
		// the current side.
		if(ExtRandom<int>.Chance(20,80))
		{
			ZmienStrone();
		}
		else
		{
			if(Baza.instance!=null)
			{
				if(!JestemPoR)
				{
					StartCoroutine(SZukanieWolnegoCeluL());
				}
				else
				{
					StartCoroutine(SZukanieWolnegoCeluR());
				}
			}
		}
	}
	
	void ZmienStrone()
	{
		// CelSrodek is never added to ZajeteCele, so any number of craft can share it.
		Target=Baza.instance.CelSrodek;
		StartCoroutine(PodrozDoCelu4());
	}
	
	IEnumerator PodrozDoCelu4()
	{
		yield return null;
		odl=1000f;
		float przesuniecie=0f;
		if(!JestemPoR)
		{
			// First waypoint near the middle, 5 to 10 units out on the craft's current side.
			przesuniecie=Random.Range(10,5);
		}
		else
		{
			przesuniecie=Random.Range(-10,-5);
		}
		while(odl>1f)
		{
			yield return new WaitForFixedUpdate();
			if(!Koniec)
			{
				Vector2 pochylenie;
				pochylenie=new Vector2(Target.position.x-przesuniecie,Target.position.y)-new Vector2(trans.position.x,trans.position.y);
				pochylenie.Normalize();
				float speed1=speed;
				GetComponent<Rigidbody2D>().velocity=pochylenie*speed1*Time.deltaTime;
				odl=Vector2.Distance(new Vector2(Target.position.x-przesuniecie,Target.position.y),new Vector2(trans.position.x,trans.position.y));
			}
		}
		GetComponent<Rigidbody2D>().velocity=Vector2.zero;
		StartCoroutine(PodrozDoCelu5());
	}
	
	IEnumerator PodrozDoCelu5()
	{
		yield return null;
		odl=1000f;
		float przesuniecie=0f;
		if(!JestemPoR)
		{
			// The sign is reversed, so the waypoint lies 10 to 20 units past CelSrodek on the far
			// side. For example, a left craft drawing -15 aims at x+15.
			przesuniecie=Random.Range(-20,-10);
		}
		else
		{
			przesuniecie=Random.Range(20,10);
		}
		while(odl>1f)
		{
			yield return new WaitForFixedUpdate();
			if(!Koniec)
			{
				Vector2 pochylenie;
				pochylenie=new Vector2(Target.position.x-przesuniecie,Target.position.y)-new Vector2(trans.position.x,trans.position.y);
				pochylenie.Normalize();
				float speed1=speed;
				// Eases in over the last 4 units. With speed 20, odl 2 and a 0.02 s step, speed1
				// is 8 and the velocity is 0.16, compared with the usual 0.4.
				if(odl<4)
				{
					speed1=speed*odl*10*Time.deltaTime;
				}
				GetComponent<Rigidbody2D>().velocity=pochylenie*speed1*Time.deltaTime;
				odl=Vector2.Distance(new Vector2(Target.position.x-przesuniecie,Target.position.y),new Vector2(trans.position.x,trans.position.y));
			}
		}
		GetComponent<Rigidbody2D>().velocity=Vector2.zero;
		ZmianaStronDalej();
	}

	/// <summary>
	/// Flips the side through the setter, which turns the craft, then starts the search for the new
	/// side.
	/// </summary>
	void ZmianaStronDalej()
	{
		//zmiana strony latawca
		if(!JestemPoR)
		{
			JestemPoR=true;
		}
		else
		{
			JestemPoR=false;
		}
		if(!JestemPoR)
		{
			StartCoroutine(SZukanieWolnegoCeluL());
		}
		else
		{
			StartCoroutine(SZukanieWolnegoCeluR());
		}
	}
	
	IEnumerator OdlatujDoDomu()
	{
		// 50000 physics steps is about 1000 seconds at a 0.02 s step.
		int i=50000;
		while(i>0)
		{
			i--;
			yield return new WaitForFixedUpdate();
			if(Koniec)
			{
				float speed1=speed;
				GetComponent<Rigidbody2D>().velocity=new Vector2(0,1)*speed1*Time.deltaTime;
			}
		}
	}
}
