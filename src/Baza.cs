using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;

/// <summary>
/// The root of an enemy base scene ("b0".."b16"), loaded additively by LewelSpawn once the run
/// reaches the base. It places itself at the end of the last segment and tells LewelSpawn about
/// itself, so the base is torn down when the city goes on past its end. It holds the targets the
/// aircraft, the bosses and the hero use, counts what is alive in it, tells the hero on which side
/// it sees an enemy, spawns over time once the car enters, and raises bazaKoniec when the diamond
/// is taken.
/// </summary>
public class Baza : MonoBehaviour {

	public static Baza instance;

	public delegate void BazaKoniec();
	public event BazaKoniec bazaKoniec;

	public bool JestZdobyta;
	public bool MegaBoss;
	public bool SpamujMecha;
	public bool SpamujMalpeR;
	public bool SpamujMalpeL;

	public Transform[] CelL;
	public Transform[] CelR;
	public Transform[] CelDesant;
	public Transform[] CelWidziL;
	public Transform[] CelWidziR;
	public Transform[] MalaCelL;
	public Transform[] MalaCelR;
	public Transform CelSrodek;
	public Transform PlaySpamPoz;
	public Transform Koniec;
	public Transform[] WrogSpam;
	public Transform[] SpamWiezniow;
	public LayerMask MaskaWidzi;
	public List<Transform> ZajeteCele;
	public List<Transform> WrogieWbazie;

	public int DesantEnemy;
	public int IloscMegaBosow;
	public int IleMegaBossow;
	public int IleHelikopterkow;
	public int HeikopterkiNaScenie;
	public int IleMegaTransporterow;
	public int iloscZespBonusow;

	void Awake () {
		instance = this;
		transform.position = LewelSpawn.instance.NewStart;
		LewelSpawn.instance.BazaZespamowana = transform;
		LewelSpawn.instance.NewStart = Koniec.position;
		LewelSpawn.instance.PozSrodek = Koniec.position;
	}

	/// <summary>
	/// A prisoner cell (LewelSpawn.WiezniowieKomp) at each of its points; the cell's WiezienSpam
	/// puts its prisoner in when spawned.
	/// </summary>
	void Start () {
		foreach (Transform t in SpamWiezniow) {
			PoolManager.Pools["Baza"].Spawn(LewelSpawn.instance.WiezniowieKomp[Random.Range(0, LewelSpawn.instance.WiezniowieKomp.Length)], t.position, Quaternion.identity);
		}
	}

	/// <summary>
	/// The hero fires while it sees an enemy within 10 units on its side (PlayerClass.WidzizL/R).
	/// </summary>
	void Update () {
		PlayerClass p = PlayerClass.instance;
		if (p == null || !p.gameObject.activeInHierarchy) return;
		bool l = Physics2D.Raycast(p.trans.position, Vector2.left, 10, MaskaWidzi);
		bool r = Physics2D.Raycast(p.trans.position, Vector2.right, 10, MaskaWidzi);
		if (p.WidzizL != l) p.WidzizL = l;
		if (p.WidzizR != r) p.WidzizR = r;
	}

	/// <summary>
	/// Called by StartBAza when the car enters: a base soldier (LewelSpawn.WrogoiweBaza) at each
	/// of its points, the last one holding the key; then aircraft with paratroopers
	/// (LewelSpawn.Bossy[0]) come in turn from both sides, one in the base at a time, so that
	/// Latanie's limit on dropped soldiers (a batch of three while six or fewer) holds; the boss
	/// level's helicopters (Bossy[1]) at most two at a time, and a bonus from
	/// Master.PickUpThings while fewer than three lie about.
	/// </summary>
	public void SpamowanieCzasZaczac () {
		Transform[] wrogowie = LewelSpawn.instance.WrogoiweBaza;
		Wrog wrog = null;
		foreach (Transform t in WrogSpam) {
			wrog = PoolManager.Pools["Baza"].Spawn(wrogowie[Random.Range(0, wrogowie.Length)], t.position, Quaternion.identity).GetComponent<Wrog>();
			wrog.Wwiezy = true;
		}
		if (wrog != null) {
			wrog.Key = true;
		}
		StartCoroutine(SpamowanieCzas());
	}

	IEnumerator SpamowanieCzas () {
		Transform[] bossy = LewelSpawn.instance.Bossy;
		Transform samolot = null;
		bool zPrawej = false;
		while (!JestZdobyta) {
			yield return new WaitForSeconds(6f);
			if (JestZdobyta) yield break;
			if (bossy.Length > 0 && (samolot == null || !samolot.gameObject.activeInHierarchy)) {
				samolot = Spamuj(bossy[0], zPrawej);
				zPrawej = !zPrawej;
			}
			if (bossy.Length > 1 && IleHelikopterkow > 0 && HeikopterkiNaScenie < 2) {
				Spamuj(bossy[1], !zPrawej);
				IleHelikopterkow--;
				HeikopterkiNaScenie++;
			}
			Transform[] bonusy = Master.instance.PickUpThings;
			if (bonusy.Length > 0 && iloscZespBonusow < 3 && CelDesant.Length > 0) {
				PoolManager.Pools["Baza"].Spawn(bonusy[Random.Range(0, bonusy.Length)], CelDesant[Random.Range(0, CelDesant.Length)].position, Quaternion.identity);
				iloscZespBonusow++;
			}
		}
	}

	/// <summary>
	/// Spawns beside the base, outside the outermost target on that side, 5 above the middle. A
	/// flyer (Latanie) is turned to face in and learns its side before its Start picks that side's
	/// targets; the mech and the monkey turn themselves.
	/// </summary>
	Transform Spamuj (Transform pref, bool zPrawej) {
		float x = CelSrodek.position.x + (zPrawej ? 30 : -30);
		foreach (Transform t in zPrawej ? CelR : CelL) {
			x = zPrawej ? Mathf.Max(x, t.position.x + 15) : Mathf.Min(x, t.position.x - 15);
		}
		Vector3 poz = new Vector3(x, CelSrodek.position.y + 5, CelSrodek.position.z);
		bool lot = pref.GetComponent<Latanie>() != null;
		Transform nowy = PoolManager.Pools["Baza"].Spawn(pref, poz, Quaternion.Euler(0, lot && zPrawej ? 180 : 0, 0));
		if (lot) nowy.GetComponent<Latanie>().JestemPoRTemp = zPrawej;
		return nowy;
	}

	/// <summary>
	/// On a boss level the key holder's death brings the bosses instead of the key: the mega
	/// bosses, transporters, mech and monkeys LewelSpawn ordered, loaded from LewelSpawn.MegaBossy
	/// ([0] mega boss, [1] transporter, [2] mech, [3] monkey); a monkey comes in at the height of
	/// the first platform on its side, which KinkKong walks to and stands on. The key drops at the
	/// middle of the base once every one of them is dead.
	/// </summary>
	public void SpamujSuperBossa () {
		string[] sciezki = LewelSpawn.instance.MegaBossy;
		for (int i = 0; i < IleMegaBossow; i++) SpamujBossa(sciezki, 0, i % 2 == 1);
		for (int i = 0; i < IleMegaTransporterow; i++) SpamujBossa(sciezki, 1, i % 2 == 0);
		if (SpamujMecha) SpamujBossa(sciezki, 2, true);
		if (SpamujMalpeL) SpamujBossa(sciezki, 3, false);
		if (SpamujMalpeR) SpamujBossa(sciezki, 3, true);
		LewelSpawn.instance.MegaBossKarta();
		StartCoroutine(KluczPoBossach());
	}

	void SpamujBossa (string[] sciezki, int id, bool zPrawej) {
		if (id >= sciezki.Length) return;
		Transform pref = Resources.Load(sciezki[id], typeof(Transform)) as Transform;
		if (pref == null) return;
		Transform boss = Spamuj(pref, zPrawej);
		KinkKong malpa = boss.GetComponent<KinkKong>();
		if (malpa != null) {
			malpa.JestemZ_Prawej = zPrawej;
			Transform[] platformy = zPrawej ? MalaCelR : MalaCelL;
			if (platformy.Length > 0) boss.position = new Vector3(boss.position.x, platformy[0].position.y, boss.position.z);
		}
		IloscMegaBosow++;
	}

	IEnumerator KluczPoBossach () {
		while (IloscMegaBosow > 0) {
			yield return new WaitForSeconds(0.5f);
		}
		PoolManager.Pools["Baza"].Spawn(Master.instance.Key, CelSrodek.position, Quaternion.identity);
	}

	/// <summary>
	/// The diamond is taken: spawning stops and every listener (aircraft fly home, the spider
	/// dies, prisoners run) hears bazaKoniec once.
	/// </summary>
	public void Zdobyta () {
		JestZdobyta = true;
		StopAllCoroutines();
		if (bazaKoniec != null) {
			bazaKoniec();
		}
	}
}
