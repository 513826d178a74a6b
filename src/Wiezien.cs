/*
 * Shows a prisoner that the player frees. Each time it is enabled it picks random clothing,
 * trouser and hair colours, picks one of two faces and hairstyles, shows the bound objects, and
 * subscribes to Baza's end event, which hides it. Uwolniony switches to the freed objects and
 * plays sounds and particles. It then starts wylacz, which spawns a coin after 3.2 s and
 * deactivates the object. OnDisable undoes the subscription and any tutorial label, so each enable
 * and disable pair keeps exactly one handler.
 */
using UnityEngine;
using System.Collections;

public class Wiezien : MonoBehaviour {

	public GameObject[] uwiezonyObj;
	public GameObject[] WolnyObj;
	public Color[] Kolory;
	public Color[] KolorySpodnie;
	public Color[] KoloryWlosy;
	public tk2dSprite[] Ubrania;
	public tk2dSprite[] UbraniaSpodnie;
	public tk2dSprite[] Wlosy;
	public GameObject[] DoWyl;
	public GameObject[] Twarze;
	public GameObject[] RozneWlosy;
	public Animator Anim;
	public bool uwolniony;
	public GameObject Oczka;
	public bool Kobieta;
	public Transform TutOpis;

	// Use this for initialization
	void Start () {
	}

	/// <summary>
	/// Runs through Baza's bazaKoniec event. Deactivating here triggers OnDisable, which
	/// unsubscribes.
	/// </summary>
	void bazaKoniec() {
		gameObject.SetActive(false);
	}

	void OnDisable() {
		// Clearing the reference stops wylacz from despawning the same label again.
		if (TutOpis != null) { PathologicalGames.PoolManager.Pools["UI"].Despawn(TutOpis); TutOpis = null; }
		Baza.instance.bazaKoniec -= new Baza.BazaKoniec(bazaKoniec);
	}

	void OnEnable() {
		// A tutorial label is spawned only while LewelAchieved is 0, and it is told to follow this
		// prisoner.
		if (Org.instance.LewelAchieved == 0) { TutOpis = PathologicalGames.PoolManager.Pools["UI"].Spawn(LewelSpawn.instance.BazaTut[1], transform.position, Quaternion.identity); TutOpis.gameObject.GetComponent<UIBazaTut>().Target = transform; }

		Baza.instance.bazaKoniec += new Baza.BazaKoniec(bazaKoniec);
		GetComponent<Rigidbody2D>().fixedAngle = false;
		// The integer Random.Range excludes its max. For a length of 3 it returns 0, 1 or 2, so
		// each colour array must be non-empty.
		int lossUbrania = Random.Range(0, Kolory.Length);
		int lossSpodnie = Random.Range(0, KolorySpodnie.Length);
		int lossWlosy = Random.Range(0, KoloryWlosy.Length);
		Anim.Play("wiezien_Zwiazany", 0);
		foreach(tk2dSprite ubranie in Ubrania){
			ubranie.color = Kolory[lossUbrania];
		}

		foreach (tk2dSprite spodnie in UbraniaSpodnie)
        {
			spodnie.color = KolorySpodnie[lossSpodnie];
        }

		foreach (tk2dSprite wlos in Wlosy)
        {
			wlos.color = KoloryWlosy[lossWlosy];
        }
		// A non-empty Twarze needs at least two entries. SplitChance chooses which of the first
		// two is shown.
		if (Twarze.Length != 0) {
			if (ExtRandom<int>.SplitChance()){ Twarze[0].SetActive(true); Twarze[1].SetActive(false); }
			else { Twarze[1].SetActive(true); Twarze[0].SetActive(false); }
		}

		if (RozneWlosy.Length != 0) {
			if (ExtRandom<int>.SplitChance()) { RozneWlosy[0].SetActive(true); RozneWlosy[1].SetActive(false); }
			else { RozneWlosy[1].SetActive(true); RozneWlosy[0].SetActive(false); }
		}


		foreach(GameObject wolny in WolnyObj){
			wolny.SetActive(false);
		}

		foreach (GameObject uwiezony in uwiezonyObj)
        {
			uwiezony.SetActive(true);
        }

		foreach (GameObject element in DoWyl)
        {
			element.SetActive(true);
        }

		// Resets the flag so that a reused pooled object starts out bound.
		uwolniony = false;
		StartCoroutine(OczkaE());
	}

	IEnumerator czkaj(){

		yield return new WaitForSeconds(3f);

		Uwolniony();


	}

	public void Uwolniony(){

		if (Kobieta){
			StoreManager.instance.IleUratowLadies++;
			AudioManager.instance.Audio3S (Master.instance.Audio_Danke_Babka, Random.Range (1f, 1.21f), 1f);
		}
		else {
			AudioManager.instance.Audio3S (Master.instance.Audio_Danke_Facet, Random.Range (1f, 1.21f), 1f);
		}

		AudioManager.instance.Audio2S (Master.instance.Audio_Success, 1f, 1f);

		// Zeroes the Z tilt so the freed prisoner stands upright, then locks rotation.
		transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, transform.localEulerAngles.y, 0);

		GetComponent<Rigidbody2D>().fixedAngle = true;



		uwolniony = true;
		Master.instance.KolorSkrawkow = Color.gray;



		PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki, transform.position, Quaternion.identity);

		foreach (GameObject uwiezony in uwiezonyObj)
		{
			uwiezony.SetActive(false);
		}

		foreach (GameObject wolny in WolnyObj)
		{
			wolny.SetActive(true);
		}

		// Passing a normalized time of 0 restarts the clip from its start.
		Anim.Play("wiezien_uwolniony", 0, 0);
		StartCoroutine(wylacz());
	}

	IEnumerator wylacz(){

		// The label disappears at 1.6 s, and the pop and coin come at 3.2 s.
		yield return  new WaitForSeconds(1.6f);

		if (TutOpis != null) { PathologicalGames.PoolManager.Pools["UI"].Despawn(TutOpis); TutOpis = null; }
		yield return new WaitForSeconds(1.6f);
		AudioManager.instance.Audio3S (Master.instance.Audio_POP, 1, 1);

		PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.Coin20, transform.position, Quaternion.identity);
        // This deactivation fires OnDisable, which ends the subscription and stops OczkaE.
        gameObject.SetActive(false);
	}


	IEnumerator OczkaE(){

		while(gameObject.activeSelf){
			// Opens the eye object for 0.4 s after a random wait of 1.23 to 4.34 s.
			yield return new WaitForSeconds(Random.Range(1.23f, 4.34f));
			Oczka.SetActive(true);
			yield return new WaitForSeconds(0.4f);
			Oczka.SetActive(false);
		}
	}
}
