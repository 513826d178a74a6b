// The start's enemy bases: the builder of the base scenes "b0".."b16" that LewelSpawn loads additively
// (the Baza root with its targets and spawn points, the StartBAza trigger, lift, doors, cage, spider,
// diamond and parachute exit), and what scene 1 holds for them (the hero, the base's prefabs and the
// bosses by Resources path). Also the start's stand-in for animation-clip events.
using System.Collections.Generic;
using UnityEngine;
using static Play.Budowa;

namespace Play
{
	public static class Bazy
	{
		public const int Wrogowie = 1 << 22 | 1 << 13 | 1 << 26;

		/// <summary>Registers the same base builder under every name LewelSpawn loads.</summary>
		public static void Register()
		{
			for (int i = 0; i < 17; i++) Host.Scene("b" + i, Build);
		}

		/// <summary>Scene 1's part for the base: the hero, the base's prefabs, the bosses and the car's exit.</summary>
		public static void Run(Master m, LewelSpawn ls)
		{
			for (int i = 0; i < ls.CarPlayerStr.Length; i++)
			{
				GameObject car = ((GameObject)Resources.Load(ls.CarPlayerStr[i], typeof(GameObject))).GetComponentInChildren<CarControler>().Anim.gameObject;
				car.AddComponent<AnimPrzakaznik>();
				Klip(car, "out", 1, true, "SpamujBohatera");
			}
			Transform pocisk = Prefab("Pocisk", g =>
			{
				Pocisk1 p = g.AddComponent<Pocisk1>();
				p.Rig = g.AddComponent<Rigidbody2D>();
				p.Rig.gravityScale = 0;
				g.AddComponent<BoxCollider2D>().isTrigger = true;
				p.PociskiSPr = Objs("PociskSprite", g.transform, 8);
			});
			ls.BohaterPlayer = Prefab("Bohater", g => Bohater(g, pocisk));
			m.Bohater = Off((GameObject)Object.Instantiate(ls.BohaterPlayer.gameObject));
			m.Bohater.name = "Bohater";
			Button("btnZmianaBroni", m.BazaBronUI, m, "ZmianaBroni");
			Button<ButonFire>("ButonFire", m.BazaBronUI);

			m.Key = Prefab("Klucz", g =>
			{
				g.AddComponent<Rigidbody2D>();
				g.AddComponent<BoxCollider2D>().isTrigger = true;
				g.AddComponent<key>();
				Obj<BoxCollider2D>("Podstawa", g.transform).size = new Vector2(0.5f, 1);
			});
			m.PickUpThings = new[] { PickUp("PickUpBron1", 1) };
			m.MBOdlamki = Prefab("MBOdlamki", g => g.AddComponent<Rigidbody2D>());
			Resource("MBOdRobo", g => g.AddComponent<Rigidbody2D>());
			Resource("Interface/PasekMegaBoss", g => g.AddComponent<Pasek>());
			m.Wiezien = Prefab("Wiezien", Wiezien);

			ls.WrogoiweBaza = new[] { Miasto.Wrog("WrogBaza", w => w.Kula = RunPrzeszkody.Kula) };
			ls.Wiezniowie = new[] { m.Wiezien };
			ls.MebleWiezien = new[] { Prefab("MebelWiezienia") };
			ls.WiezniowieKomp = new[] { Prefab("Cela", g =>
			{
				WiezienSpam w = g.AddComponent<WiezienSpam>();
				w.SpamWiez = Obj("SpamWiez", g.transform).transform;
				w.SpamMebel = Obj("SpamMebel", g.transform, 1, 0).transform;
			}) };
			ls.BazaTut = new Transform[3];
			for (int i = 0; i < 3; i++) ls.BazaTut[i] = Prefab("BazaTut" + i, g => g.AddComponent<UIBazaTut>().Kont = Obj("Kont", g.transform).transform);
			Transform rakieta = Rakieta();
			ls.Bossy = new[] { Samolot(rakieta), Helikopter() };
			ls.MegaBossy = new[] { "Bossy/MegaBoss", "Bossy/Transporter", "Bossy/Mech", "Bossy/Malpa" };
			Resource(ls.MegaBossy[0], MegaBoss);
			Resource(ls.MegaBossy[1], Transporter);
			Resource(ls.MegaBossy[2], g => Mech(g, rakieta));
			Resource(ls.MegaBossy[3], Malpa);
		}

		/// <summary>
		/// The hero: PlayerClass on a body of layer 14, its animated child (AnimPrzakaznik, whose fire
		/// clips send Fire0..Fire9), the muzzles, weapons, parachute, and the gun that its detector fires.
		/// </summary>
		static void Bohater(GameObject g, Transform pocisk)
		{
			g.layer = Play.Run.Gracz;
			PlayerClass p = g.AddComponent<PlayerClass>();
			p.trans = g.transform;
			g.AddComponent<Rigidbody2D>().gravityScale = 4;
			g.AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 1.8f);
			g.AddComponent<AudioSource>();
			p.MaxSpeed = 5; p.ForceSpeed = 50; p.JumpVel = 15;
			p.whatIsGround = Play.Run.MaskaZiemi;
			p.whatIsWall = Play.Run.MaskaZiemi;
			p.GroundCheck = Obj("GroundCheck", g.transform, 0, -0.9f).transform;
			p.LCheck = Obj("LCheck", g.transform, -0.5f, 0).transform;
			p.RChecl = Obj("RCheck", g.transform, 0.5f, 0).transform;
			p.Anim = Obj<Animator>("AnimBohatera", g.transform);
			p.Anim.layerCount = 11;
			Transform a = p.Anim.transform;
			a.gameObject.AddComponent<AnimPrzakaznik>().PlayerSkr = p;
			Play.Run.Ludek(a);
			Klip(a.gameObject, "Fire", 0.5f, false, "Fire0", "Fire1", "Fire2", "Fire3", "Fire4", "Fire5", "Fire6", "Fire6b", "Fire7", "Fire8", "Fire9");
			p.OczyR = Obj("OczyR", a);
			p.OczyL = Obj("OczyL", a);
			p.Lufa = Obj("Lufa", a, 0.6f, 0.2f).transform;
			p.LufaUp = Obj("LufaUp", a, 0.6f, 0.3f).transform;
			p.LufaUp.localEulerAngles = new Vector3(0, 0, 20);
			p.LufaDown = Obj("LufaDown", a, 0.6f, 0.1f).transform;
			p.LufaDown.localEulerAngles = new Vector3(0, 0, -20);
			p.Lufa2 = Obj("Lufa2", a, 0.6f, 0).transform;
			p.RekaGun = Obj("RekaGun", a, 0.3f, 0.2f).transform;
			p.WyrzutniaG = Obj("WyrzutniaG", a, 0.3f, 0.5f).transform;
			p.WyrzutniaG.localEulerAngles = new Vector3(0, 0, 30);
			p.Pocisk = pocisk;
			p.Bronie = Objs("Bron", a, 10);
			p.BronieDubble = Objs("BronDubble", a, 10);
			p.SpadochronObj = Off(Obj("Spadochron", g.transform, 0, 1));
			p.SpadochronSkr = p.SpadochronObj.AddComponent<spadochron>();
			p.SpadochronSkr.Anim = p.SpadochronObj.AddComponent<Animator>();
			p.Uska = Prefab("Uska", u => u.AddComponent<Uska>().Rig = u.AddComponent<Rigidbody2D>());
			p.Granat = Prefab("Granat", gr =>
			{
				gr.AddComponent<Rigidbody2D>().gravityScale = 3;
				gr.AddComponent<CircleCollider2D>();
				gr.AddComponent<Granat_Ludek>();
			});
			p.JumpAudioGranad = Clip("JumpAudioGranad");

			GunControler gun = Obj<GunControler>("Gun", a, 0.4f, 0.4f);
			gun.Gun = gun.transform;
			gun.Pocisk1 = pocisk;
			gun.SmothT = gun.gameObject.AddComponent<PathologicalGames.LookAtConstraint>();
			gun.celZero = Obj("celZero", gun.transform, 1, 0).transform;
			gun.Celowniki = Objs("Celownik", gun.transform, 2);
			GameObject w = Obj("Wykrywacz", g.transform);
			w.AddComponent<BoxCollider2D>().size = new Vector2(16, 3);
			w.GetComponent<BoxCollider2D>().isTrigger = true;
			w.AddComponent<Wykrywacz>();
		}

		/// <summary>An ammo pick-up: the hero who touches it gets ilosc rounds of weapon id.</summary>
		static Transform PickUp(string name, int id)
		{
			return Prefab(name, g =>
			{
				g.AddComponent<Rigidbody2D>();
				g.AddComponent<BoxCollider2D>();
				PickUp p = g.AddComponent<PickUp>();
				p.id = id;
				p.ilosc = 6;
			});
		}

		/// <summary>A prisoner: bound until the hero touches its uwolnij trigger.</summary>
		static void Wiezien(GameObject g)
		{
			Wiezien w = g.AddComponent<Wiezien>();
			g.AddComponent<Rigidbody2D>();
			g.AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 1.6f);
			w.Anim = g.AddComponent<Animator>();
			w.Kobieta = true;
			w.Kolory = new[] { Color.red }; w.KolorySpodnie = new[] { Color.blue }; w.KoloryWlosy = new[] { Color.yellow };
			w.Ubrania = new[] { Obj<tk2dSprite>("Ubranie", g.transform) };
			w.UbraniaSpodnie = new[] { Obj<tk2dSprite>("Spodnie", g.transform) };
			w.Wlosy = new[] { Obj<tk2dSprite>("Wlosy", g.transform) };
			w.Oczka = Obj("Oczka", g.transform);
			w.uwiezonyObj = new[] { Obj("Liny", g.transform) };
			w.WolnyObj = new[] { Obj("Wolny", g.transform) };
			GameObject u = Obj("uwolnij", g.transform);
			u.AddComponent<BoxCollider2D>().isTrigger = true;
			u.AddComponent<uwolnijW>().skrWiez = w;
		}

		/// <summary>A boss part the shots hit (layer 13 or 26), passing damage to its EnemyBoss.</summary>
		static BossKollider Czesc(Transform p, string name, EnemyBoss e, int layer, float x = 0, float y = 0)
		{
			GameObject g = Obj(name, p, x, y);
			g.layer = layer;
			g.AddComponent<Rigidbody2D>().isKinematic = true;
			g.AddComponent<BoxCollider2D>().isTrigger = true;
			BossKollider k = g.AddComponent<BossKollider>();
			k.EnemyBossSkr = e;
			return k;
		}

		static Latanie Lot(GameObject g, float speed)
		{
			g.AddComponent<Rigidbody2D>().gravityScale = 0;
			Latanie l = g.AddComponent<Latanie>();
			l.speed = speed;
			l.FlyIn = Clip("FlyIn"); l.FlyOut = Clip("FlyOut"); l.Ha = Clip("Ha");
			return l;
		}

		/// <summary>
		/// The enemy rocket (RocketEn) of the aircraft and the mech, from pool "Baza": flies along its x axis,
		/// costs the hero 2 life on the first touch and goes back to the pool 5 s after its launch.
		/// </summary>
		static Transform Rakieta()
		{
			return Prefab("RakietaEn", g =>
			{
				g.AddComponent<Rigidbody2D>().gravityScale = 0;
				RocketEn r = g.AddComponent<RocketEn>();
				r.speed = 12;
				r.Kol = g.AddComponent<BoxCollider2D>();
				r.Kol.size = new Vector2(0.8f, 0.3f);
				r.Kol.isTrigger = true;
				r.Rakieta = Obj("Rakieta", g.transform).transform;
				r.SprajtObiekt = Obj("Sprajt", r.Rakieta).transform;
				r.Part = Obj<ParticleSystem>("Dym", r.Rakieta, -0.4f, 0);
			});
		}

		/// <summary>
		/// The aircraft (Bossy[0]): drops paratroopers and, on its target on the hero's line, fires along
		/// its Lufa 30 degrees down ahead (as King Kong's face), so a rocket hits the hero near its nose only;
		/// its hull takes his shots, and at zero life EnemyBoss blows it up and pays, as for the helicopter.
		/// </summary>
		static Transform Samolot(Transform rakieta)
		{
			return Prefab("Samolot", g =>
			{
				Latanie l = Lot(g, 1500);
				l.Desantowiec = true;
				l.SpamerPoz = Obj("SpamerPoz", g.transform, 0, -1).transform;
				FlyFire f = g.AddComponent<FlyFire>();
				f.LatanieSkr = l;
				f.FireAlart = Obj("FireAlart", g.transform);
				f.Lufa = Obj("Lufa", g.transform, 1, -0.5f).transform;
				f.Lufa.localEulerAngles = new Vector3(0, 0, -30);
				f.Kula = rakieta;
				f.FireAlarm = Clip("FireAlarm");
				Czesc(g.transform, "SamolotKadlub", g.AddComponent<EnemyBoss>(), 13);
			});
		}

		/// <summary>The helicopter (Bossy[1]): breaks in two steps, debris at zero life.</summary>
		static Transform Helikopter()
		{
			return Prefab("Helikopter", g =>
			{
				Lot(g, 1000);
				EnemyBoss e = g.AddComponent<EnemyBoss>();
				Helikopter h = g.AddComponent<Helikopter>();
				h.EnemyBossSkr = e;
				h.DoWylaczenia = Objs("HeliCaly", g.transform, 2);
				h.DoWlaczenia = System.Array.ConvertAll(Objs("HeliRozbity", g.transform, 2), Off);
				h.HeliOdlamki = Prefab("HeliOdlamki");
				Czesc(g.transform, "HeliKadlub", e, 13);
			});
		}

		/// <summary>The mega boss: a flying saucer whose hull breaks in four parts (KorpusBoss), with two guns of their own life.</summary>
		static void MegaBoss(GameObject g)
		{
			Latanie l = Lot(g, 800);
			l.MegaBoss = true;
			EnemyBoss e = g.AddComponent<EnemyBoss>();
			e.MegaBoss = true;
			e.Life = 300;
			e.liczbaBoom = 3;
			e.RodzajExplo = 1;
			e.Ufo = Obj("Ufo", g.transform, 0, 1).transform;
			e.MegaBossOdlamki = Prefab("MegaBossOdlamki");
			MegaBoss mb = g.AddComponent<MegaBoss>();
			mb.EnemyBossSkr = e;
			mb.MbUFoOFlamki = e.MegaBossOdlamki;
			KorpusBoss k = Obj<KorpusBoss>("Korpus", g.transform);
			k.EnemyBossSkr = e;
			k.DoWylaczenia = Objs("KorpusCaly", k.transform, 4);
			k.DoWlaczenia = System.Array.ConvertAll(Objs("KorpusRozbity", k.transform, 4), Off);
			k.Odlamki = Prefab("KorpusOdlamki", o => o.AddComponent<Rigidbody2D>());
			Czesc(g.transform, "MegaKadlub", e, 13);
			BossKollider dl = Czesc(g.transform, "DzialoL", null, 26, -2, -1);
			BossKollider dr = Czesc(g.transform, "DzialoP", null, 26, 2, -1);
			dl.MegaBoss = dr.MegaBoss = true;
			dl.MegaBossSkr = dr.MegaBossSkr = mb;
			dl.Life = dr.Life = 50;
			dr.mRight = true;
			dl.BratniObiekt = dr.gameObject;
			dr.BratniObiekt = dl.gameObject;
			e.CZesci = new[] { dl.gameObject, dr.gameObject };
		}

		/// <summary>A boss that counts as a mega boss through ZabijWszystko, which blows up its Elementy.</summary>
		static EnemyBoss Glowny(GameObject kabina)
		{
			EnemyBoss e = kabina.AddComponent<EnemyBoss>();
			e.Glowny = true;
			e.Life = 200;
			e.ZabijWszystkoSkr = kabina.AddComponent<ZabijWszystko>();
			e.ZabijWszystkoSkr.MegaBoss = true;
			return e;
		}

		/// <summary>The transporter: flies in like the aircraft; its wings, then its hull, blow off when its cabin dies.</summary>
		static void Transporter(GameObject g)
		{
			Lot(g, 800);
			EnemyBoss e = Glowny(Obj("Kabina", g.transform));
			Czesc(e.transform, "KabinaKadlub", e, 13);
			e.ZabijWszystkoSkr.Elementy = new[] { Czesc(g.transform, "SkrzydloL", e, 13, -2, 0).gameObject, Czesc(g.transform, "SkrzydloP", e, 13, 2, 0).gameObject, g.AddComponent<BossKollider>().gameObject };
		}

		/// <summary>
		/// The mech: walks on IK feet, aims its neck and fires rockets from Cele (turned back, as the rig
		/// faces its -x); dies with its cabin. The neck, on the hero's line at the height of the body,
		/// goes up to PozycjaGora - 2 and back down to PozycjaDol.
		/// </summary>
		static void Mech(GameObject g, Transform rakieta)
		{
			MechBoss m = g.AddComponent<MechBoss>();
			m.Rig = g.AddComponent<Rigidbody2D>();
			g.AddComponent<BoxCollider2D>().size = new Vector2(4, 2);
			m.Anim = g.AddComponent<Animator>();
			m.Puppet = g.AddComponent<Puppet2D_GlobalControl>();
			m.Szyjka = Obj("Szyjka", g.transform).transform;
			m.Pozycje = new[] { Obj("PozycjaDol", g.transform).transform, Obj("PozycjaGora", g.transform, 0, 6).transform };
			m.Cele = new[] { Obj("Cel0", m.Szyjka, -1, 0).transform, Obj("Cel1", m.Szyjka, -1, 0.5f).transform, Obj("Cel2", m.Szyjka, -3, 0).transform };
			foreach (Transform c in m.Cele) c.localEulerAngles = new Vector3(0, 0, 180);
			m.CeleLight = new[] { Off(Obj("Swiatlo0", m.Szyjka)).transform, Off(Obj("Swiatlo1", m.Szyjka)).transform, Off(Obj("Swiatlo2", m.Szyjka)).transform };
			m.Kula = rakieta;
			m.MechSound = Clip("MechSound"); m.FireAlarm = Clip("FireAlarm");
			IKFeet ik = g.AddComponent<IKFeet>();
			ik.LayerCelWidzi = Play.Run.MaskaZiemi;
			ik.Feet = new[] { Obj("StopaL", g.transform, -2, -1).transform, Obj("StopaP", g.transform, 2, -1).transform };
			ik.RealFeat = new[] { Obj("NogaL", g.transform, -2, -1).transform, Obj("NogaP", g.transform, 2, -1).transform };
			ik.IKPoint = new[] { Obj("IKL", g.transform, -2, 5).transform, Obj("IKP", g.transform, 2, 5).transform };
			EnemyBoss e = Glowny(Obj("MechKabina", m.Szyjka));
			e.ZabijWszystkoSkr.Elementy = new[] { g };
			Czesc(e.transform, "MechKadlub", e, 13);
		}

		/// <summary>
		/// King Kong: walks in to its platforms, jumps between them and fires the enemy bullet (KulaEn, which
		/// flies along its -x) from the arms straight ahead and from the face 30 degrees down ahead (the neck
		/// turns level while the face fires); its attack clips send KongAnim FaceAtak (attack 1), ArmAtak
		/// (attack 2) or both (attack 3), standing or hanging.
		/// </summary>
		static void Malpa(GameObject g)
		{
			KinkKong k = g.AddComponent<KinkKong>();
			k.trans = g.transform;
			k.Anim = g.AddComponent<Animator>();
			k.Szyja = Obj("Szyja", g.transform, 0, 3).transform;
			k.AnimMorda = Obj<Animator>("Morda", k.Szyja);
			k.Kula = RunPrzeszkody.Kula;
			k.GunFace = new[] { Off(Obj("GunFace0", k.Szyja)).transform, Off(Obj("GunFace1", k.Szyja)).transform };
			k.GubReka = new[] { Off(Obj("GunReka0", g.transform, 0.5f, 0.3f)).transform, Off(Obj("GunReka1", g.transform, 0.5f, -0.1f)).transform };
			foreach (Transform t in k.GunFace) t.localEulerAngles = new Vector3(0, 0, 150);
			foreach (Transform t in k.GubReka) t.localEulerAngles = new Vector3(0, 0, 180);
			EnemyBoss e = g.AddComponent<EnemyBoss>();
			k.EnemyBossSkr = e;
			e.MegaBoss = true;
			e.Malpa = true;
			e.Life = 300;
			e.liczbaBoom = 2;
			e.MalpaObj = g.transform;
			e.Ufo = k.Szyja;
			e.MalpieCale = Objs("MalpaCala", g.transform, 7);
			e.MalpieRozwalone = new GameObject[7];
			for (int i = 0; i < 7; i++) e.MalpieRozwalone[i] = Off(Obj("MalpaRozwalona" + i, g.transform));
			KongAnim ka = Obj<KongAnim>("KongAnim", g.transform);
			ka.AnimMorda = k.AnimMorda;
			ka.KongSkrypt = k;
			foreach (string s in new[] { "stoi_Atak", "_atak" })
			{
				Play.Klip.Stanu(ka.gameObject, k.Anim, s + 1, 1, true, "FaceAtak");
				Play.Klip.Stanu(ka.gameObject, k.Anim, s + 2, 1, true, "ArmAtak");
				Play.Klip.Stanu(ka.gameObject, k.Anim, s + 3, 1, true, "ArmAtak");
				Play.Klip.Stanu(ka.gameObject, k.Anim, s + 3, 3, true, "FaceAtak");
			}
			Czesc(g.transform, "MalpaTors", e, 13);
		}

		/// <summary>
		/// The base, in its own coordinates (Baza moves itself to LewelSpawn.NewStart): the yard where
		/// the car stops at StartBAza, with the cage, the prisoner cell, the soldiers, the spider and the
		/// locked door (DrzwiWgore) up to the roof at 8, which holds the diamond, the parachute exit
		/// and the lift (StartDrzwi) up to the tower at 12. The flyers hover at their targets on the
		/// hero's line of fire over the yard, where the hero is until he has the key; the bosses come
		/// in 5 above the middle (King Kong at his first platform, on the yard) and the key drops from
		/// the middle onto the yard. The yard's floor goes on 40 beyond the walls, as the street does,
		/// so the mech, which turns to the hero only every 6 s, walks back from outside. The car
		/// drives through the yard again when the base is taken.
		/// </summary>
		static void Build()
		{
			Baza b = Obj<Baza>("Baza");
			Transform t = b.transform;
			Ziemia(t, "ZiemiaBazy", -40, 0, 160, 1);
			Ziemia(t, "Wieza", 36, 12, 12, 0.3f);
			Ziemia(t, "SciankaWiezy", 35, 15, 1, 3);
			Ziemia(t, "Dach", 40, 8, 40, 0.3f);
			Ziemia(t, "SciankaL", -1, 14, 1, 14);
			Ziemia(t, "SciankaP", 80, 14, 1, 14);
			b.Koniec = Obj("Koniec", t, 80, 0).transform;
			b.PlaySpamPoz = Obj("PlaySpamPoz", t, 15, 0.6f).transform;
			b.CelSrodek = Obj("CelSrodek", t, 40, 1.5f).transform;
			b.CelL = Punkty(t, "CelL", 8, 1, 16, 1);
			b.CelR = Punkty(t, "CelR", 64, 1, 72, 1);
			b.CelWidziL = Punkty(t, "CelWidziL", 24, 1);
			b.CelWidziR = Punkty(t, "CelWidziR", 56, 1);
			b.CelDesant = Punkty(t, "CelDesant", 32, 1.5f, 40, 1.5f);
			b.MalaCelL = Punkty(t, "MalaCelL", 10, 1, 6, 5);
			b.MalaCelR = Punkty(t, "MalaCelR", 70, 1, 74, 9);
			b.WrogSpam = Punkty(t, "WrogSpam", 28, 0.5f, 36, 0.5f, 44, 0.5f);
			b.SpamWiezniow = Punkty(t, "SpamWiezniow", 24, 0.6f);
			b.MaskaWidzi = Wrogowie;

			Wyzwalacz<StartBAza>(t, "StartBAza", 8, 20, 1, 40).BazaSkr = b;
			StartDrzwi sd = Wyzwalacz<StartDrzwi>(t, "StartDrzwi", 44, 8.9f, 1, 1.6f);
			sd.drzwiL = Obj("DrzwiL", sd.transform, -0.5f, 0).transform;
			sd.drzwiR = Obj("DrzwiP", sd.transform, 0.5f, 0).transform;
			sd.drzwiGoraL = Obj("DrzwiGoraL", t, 43.5f, 12.9f).transform;
			sd.drzwiGoraR = Obj("DrzwiGoraP", t, 44.5f, 12.9f).transform;
			sd.drzwiLSpr = sd.drzwiL.gameObject.AddComponent<tk2dSprite>();
			sd.drzwiRSpr = sd.drzwiR.gameObject.AddComponent<tk2dSprite>();
			sd.drzwiGoraLSpr = sd.drzwiGoraL.gameObject.AddComponent<tk2dSprite>();
			sd.drzwiGoraRSpr = sd.drzwiGoraR.gameObject.AddComponent<tk2dSprite>();
			sd.celGora = Obj("celGora", t, 44, 12.9f).transform;

			GameObject kratka = Obj("Kratka", t, 20, 0.6f);
			kratka.AddComponent<BoxCollider2D>();
			kratka.AddComponent<Kratka>();

			DrzwiWgore d = Wyzwalacz<DrzwiWgore>(t, "DrzwiWgore", 52, 0.6f, 1, 1.6f);
			d.drzwi = Obj("Drzwi", d.transform).transform;
			d.drzwiSpr = d.drzwi.gameObject.AddComponent<tk2dSprite>();
			d.SwiatloRed = Obj("SwiatloRed", d.transform, 0, 1);
			d.SwiatloGreen = Off(Obj("SwiatloGreen", d.transform, 0, 1));
			d.DorSwiatlo = Off(Obj("DorSwiatlo", d.transform));
			d.celinDorr = d.transform;
			d.cel = Obj("celDach", t, 50, 8.9f).transform;

			Wyzwalacz<Diament>(t, "Diament", 74, 8.9f, 1, 1).BazaSkr = b;
			Wyzwalacz<otwSpadacz>(t, "otwSpadacz", 79, 8.9f, 1, 2);

			GameObject pajak = Obj("PajakBaza", t, 58, 1);
			EnemyBoss pe = pajak.AddComponent<EnemyBoss>();
			pajak.AddComponent<PajakBaza>().EnemySkr = pe;
			Czesc(pajak.transform, "PajakCialo", pe, 13);
		}

		static void Ziemia(Transform p, string name, float x, float y, float dlugosc, float grubosc)
		{
			GameObject g = Obj(name, p, x, y);
			g.layer = Play.Run.Ziemia;
			BoxCollider2D b = g.AddComponent<BoxCollider2D>();
			b.size = new Vector2(dlugosc, grubosc);
			b.offset = new Vector2(dlugosc / 2, -grubosc / 2);
		}

		static Transform[] Punkty(Transform p, string name, params float[] xy)
		{
			Transform[] t = new Transform[xy.Length / 2];
			for (int i = 0; i < t.Length; i++) t[i] = Obj(name + i, p, xy[2 * i], xy[2 * i + 1]).transform;
			return t;
		}

		/// <summary>A trigger that the hero (or the car) sets off by touching it.</summary>
		static T Wyzwalacz<T>(Transform p, string name, float x, float y, float w, float h) where T : Component
		{
			GameObject g = Obj(name, p, x, y);
			BoxCollider2D b = g.AddComponent<BoxCollider2D>();
			b.size = new Vector2(w, h);
			b.isTrigger = true;
			return g.AddComponent<T>();
		}

		/// <summary>A clip on the animator of g: its events go to g once its bool has been on ("!bool": off, or a float above 0) for czas seconds.</summary>
		public static void Klip(GameObject g, string parametr, float czas, bool raz, params string[] zdarzenia)
		{
			Klip k = g.AddComponent<Klip>();
			k.Anim = g.GetComponent<Animator>();
			k.Parametr = parametr;
			k.Czas = czas;
			k.Raz = raz;
			k.Zdarzenia = zdarzenia;
		}
	}

	/// <summary>
	/// The start's animation clips (the engine stand-in fires no events): once the animator's bool
	/// has been on (or off, or its float above 0, or the state Stan has been playing on layer Warstwa) for Czas seconds, its
	/// clip's events go to this object, once, or every Czas seconds while it stays on.
	/// </summary>
	public class Klip : MonoBehaviour
	{
		public Animator Anim;
		public Animation Animacja;
		public string Parametr;
		public string Stan;
		public int Warstwa;
		public string[] Zdarzenia;
		public float Czas;
		public bool Raz;
		float czas;
		bool bylo;

		/// <summary>A legacy Animation's clip: its event fires Czas seconds after each Play.</summary>
		public static void Animacji(Animation a, float czas, string zdarzenie)
		{
			Klip k = a.gameObject.AddComponent<Klip>();
			k.Animacja = a;
			k.Czas = czas;
			k.Raz = true;
			k.Zdarzenia = new[] { zdarzenie };
		}

		/// <summary>A state's clip: its events go to the object g Czas seconds after the animator plays the state.</summary>
		public static Klip Stanu(GameObject g, Animator a, string stan, float czas, bool raz, params string[] zdarzenia)
		{
			Klip k = g.AddComponent<Klip>();
			k.Anim = a;
			k.Stan = stan;
			k.Czas = czas;
			k.Raz = raz;
			k.Zdarzenia = zdarzenia;
			return k;
		}

		void OnEnable() { czas = 0; bylo = false; }

		bool Gra()
		{
			string s;
			if (Animacja != null) return Animacja.isPlaying;
			if (!string.IsNullOrEmpty(Stan)) return Anim.States.TryGetValue(Warstwa, out s) && s == Stan;
			if (Parametr.StartsWith("!")) return !Anim.GetBool(Parametr.Substring(1));
			return Anim.GetBool(Parametr) || Anim.GetFloat(Parametr) > 0;
		}

		void Update()
		{
			if (!Gra()) { czas = 0; bylo = false; return; }
			if (bylo) return;
			czas += Time.deltaTime;
			if (czas < Czas) return;
			czas = 0;
			bylo = Raz;
			foreach (string z in Zdarzenia) Host.AnimationEvent(gameObject, z);
		}
	}
}
