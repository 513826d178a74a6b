// The start's builder of scene 1, the run: the managers, the HUD, the pools, the city segments and the
// player's car, built from the game's own components (art is left out: objects are plain placeholders).
using UnityEngine;
using static Play.Budowa;

namespace Play
{
	/// <summary>
	/// Builds the run scene through Budowa's static helpers: each manager, HUD piece and prefab is
	/// a named object, and its components are wired field by field here.
	/// </summary>
	public static class Run
	{
		/// <summary>Layers the scripts use: the player's car and hero are 14; the ground is 8.</summary>
		public const int Gracz = 14, Ziemia = 8;
		/// <summary>
		/// The ground mask is 1 &lt;&lt; 8 = 256. The cars' ground checks and the jet's wall test
		/// both use it.
		/// </summary>
		public static readonly int MaskaZiemi = 1 << Ziemia;

		/// <summary>
		/// Order matters here. Master and LewelSpawn exist before their fields are wired, and
		/// ls.skrMaster and ls.WorldCam are set before Miasto.Build reads them for the background.
		/// RunPrzeszkody.Build runs before Miasto.Build, whose furniture list takes RunPrzeszkody's
		/// obstacles.
		/// </summary>
		public static void Build()
		{
			AudioManager audio = Obj<AudioManager>("AudioManager");
			audio.gameObject.AddComponent<AudioSource>();
			// The music source is the AudioSource added on the line above, fetched back from the
			// same object.
			audio.MusicSource = audio.GetComponent<AudioSource>();
			audio.Prefab = Prefab("AudioSlot", g => g.AddComponent<AudioSource>()).gameObject;

			// World camera: CameraT moves its root and shakes the child kont that holds the camera. It keeps up
			// with the car (xSmooth) and starts at the zoom it rests at (SizeD), so the car stays in view.
			CameraT camT = Obj<CameraT>("CameraT", null, 0, 0);
			camT.xSmooth = 10;
			camT.SizeD = 5.5f;
			// The camera's holder sits 7.6 along x from the root, so the view is framed ahead of
			// the root's own position.
			camT.kont = Obj("kont", camT.transform, 7.6f, 0).transform;
			Camera cam = Obj<Camera>("Main Camera", camT.kont);
			cam.tag = "MainCamera";
			cam.orthographicSize = 5.5f;
			camT.Kamera = cam;

			// The UI tree sits at y 5000, far above the city, which is laid out near y 0.
			Transform ui = Obj("UI Root", null, 0, 5000).transform;
			Camera uiCam = Obj<Camera>("CameraUI", ui);
			Transform hud = Obj("HUD", ui).transform;

			Org org = Obj<Org>("Org");
			org.FontAng = Font("FontAng");
			org.FontChinaSimp = Font("FontChinaSimp");
			org.FontChinaTrad = Font("FontChinaTrad");
			org.MAtlasMenu = Mat("MAtlasMenu"); org.MAtlasMenu2 = Mat("MAtlasMenu2"); org.MAtlasMenuTlo = Mat("MAtlasMenuTlo");
			org.GAtlas01 = Mat("GAtlas01"); org.GAtlas02 = Mat("GAtlas02"); org.GAtlas03 = Mat("GAtlas03"); org.GAtlas04 = Mat("GAtlas04");
			Transform zaslonki = Obj("Zaslonki", ui).transform;
			org.Zaslonki = new[] { Obj("Zaslonka", zaslonki).transform, Obj("ZaslonkaGora", zaslonki).transform, Obj("ZaslonkaDol", zaslonki).transform };

			Obj<StoreManager>("StoreManager");
			Lives lives = Obj<Lives>("Lives", hud);
			lives.gameObject.AddComponent<UISprite>();

			HolderUtitles holder = Button<HolderUtitles>("HolderUtitles", hud);
			// Both holders get the same layout from Holder, written into their out fields: four
			// icons, four counts and a label.
			Holder(holder.transform, out holder.IleTegoMam, out holder.Ikonki, out holder.Ile);
			HolderUtit_Baza holderB = Button<HolderUtit_Baza>("HolderUtit_Baza", hud);
			Holder(holderB.transform, out holderB.IleTegoMam, out holderB.Ikonki, out holderB.Ile);

			Master m = Obj<Master>("Master");
			LewelSpawn ls = Obj<LewelSpawn>("LewelSpawn");
			TouchKontrol touch = Obj<TouchKontrol>("TouchKontrol");
			touch.gameObject.AddComponent<EasyTouch>();
			touch.Kam = uiCam;
			touch.OrgSkr = m;
			touch.btnL = Obj("btnL", hud);
			touch.btnR = Obj("btnR", hud);
			touch.BTNL = touch.btnL.AddComponent<UISprite>();
			touch.BTNR = touch.btnR.AddComponent<UISprite>();

			m.LewelSpawnSkr = ls;
			m.skrInput = touch;
			m.Kamera = cam;
			m.WorldCam = cam;
			m.UICAm = uiCam;
			// This array has ten entries, the same count as the weapon slots built in the loop
			// below.
			m.indexBroniWsklepnie = new[] { 0, 0, 1, 2, 3, 4, 7, 8, 9, 10 };
			Transform bronie = Obj("BazaBronUI", hud, -200, 0).transform;
			m.BazaBronUI = bronie;
			m.AmmoLabel = new UILabel[10];
			m.AmmoSprite = new GameObject[10];
			m.GunsSprite = new GameObject[10];
			// Index i ties each ammo label, ammo sprite and gun object to the same slot.
			for (int i = 0; i < 10; i++)
			{
				m.AmmoLabel[i] = Label("Ammo" + i, bronie);
				m.AmmoSprite[i] = Obj("AmmoSprite" + i, bronie);
				m.GunsSprite[i] = Obj("Gun" + i, bronie);
			}
			m.UtitlesCarUi = Obj("UtitlesCarUi", hud).transform;
			m.CoinsLeb = new[] { Label("Coins", hud), Label("CoinsCien", hud) };
			m.DystLabel = Label("Dystans", hud);
			m.NitroPrel = Sprite("NitroPrel", hud);
			m.UtitlesSide = new[] { Off(Obj("NitroPanel", hud)), Off(Obj("UtitlesSide1", hud)) };
			// ComboHits is added to the object returned by Off, and its number label is a child of
			// that object.
			m.ComboHitSkr = Off(Obj("ComboHits", hud)).AddComponent<ComboHits>();
			m.ComboHitSkr.Liczba = Label("Liczba", m.ComboHitSkr.transform);
			m.Preloadry = new Prel[3];
			for (int i = 0; i < 3; i++)
			{
				// Each of the three preloaders gets its own UISprite on the same object.
				m.Preloadry[i] = Off(Obj("Prel" + i, hud)).AddComponent<Prel>();
				m.Preloadry[i].gameObject.AddComponent<UISprite>();
			}
			Color[] kolory = { new Color(0.2f, 0.2f, 0.3f), new Color(0.5f, 0.7f, 0.9f), new Color(0.9f, 0.6f, 0.3f), new Color(0.8f, 0.7f, 0.5f) };
			// All four colour fields hold the same array object, so changing an element through
			// one changes it for the other three.
			m.KoloryTlaKam = kolory; m.KoloryTlaNieba = kolory; m.KoloryChmur = kolory; m.KoloryDPlanu = kolory;
			TloBg tlo = Obj<TloBg>("TloBg", camT.transform);
			// Adds one sky child per colour, four in all, under the TloBg that hangs from the
			// camera's root.
			for (int i = 0; i < kolory.Length; i++) Obj("Niebo" + i, tlo.transform).AddComponent<SpriteRenderer>();
			m.TlaBgSkr = new[] { tlo };
			m.PauzIco = new[] { Off(Obj("PauzaIco", hud)), Obj("GraIco", hud) };
			Button<btnPauzaOff>("btnPauza", hud);
			m.PanelCenterOkno = Obj("PanelCenterOkno", ui).transform;
			m.WindowPauza = Prefab("WindowPauza", g =>
			{
				Button<btnPauzaOff>("btnPauzaOff", g.transform);
				Button<btnGoToMenu>("btnGoToMenu", g.transform);
			});
			m.WindowTut1 = Prefab("WindowTut1", g => Button<btnClodeWin>("btnZamknijTut1", g.transform));
			m.WindowTut2 = Prefab("WindowTut2", g => Button<btnClodeWin>("btnZamknijTut2", g.transform));
			// This window is registered only under a Resources path, not in a field, so it is
			// found only where a script loads "WinTut2".
			Resource("WinTut2", g => Button<btnClodeWin>("btnZamknijTut3", g.transform));
			Resource("Revieve", g =>
			{
				Revive r = g.AddComponent<Revive>();
				g.AddComponent<BoxCollider>();
				// Ja is the window's own object.
				r.Ja = g;
				r.Kontener = Obj("Kontener", g.transform).transform;
				r.Prel = Sprite("PrelRevive", g.transform);
				r.BtnUnityAdd = Obj("BtnUnityAdd", g.transform);
			});
			Resource("WindowInKasa", g =>
			{
				WinZaMaloK w = g.AddComponent<WinZaMaloK>();
				w.TotalCoinsLab = Label("TotalCoinsZaMalo", g.transform);
				w.JesliJestReklama = Obj("JesliJestReklama", g.transform);
				w.NieMaReklamy = Obj("NieMaReklamy", g.transform);
				Button<BtnClosZaMKasy>("BtnClosZaMKasy", g.transform);
			});
			// Fills every clip field of Master; see Audio.
			Audio(m);

			// Pools: "P" particles and effects, "UI" pop-ups, "Tlo" background, "M" menu effects. "L" is
			// made by LewelSpawn from PoolLewel.
			Pool("P"); Pool("UI"); Pool("Tlo"); Pool("M");
			// The Rip prefab gets its own physics body and collider beside nagrobek.
			m.Rip = Prefab("Rip", g =>
			{
				g.AddComponent<Rigidbody2D>();
				g.AddComponent<BoxCollider2D>();
				g.AddComponent<nagrobek>();
			});
			m.Particle_Blyskawica = Prefab("Blyskawica", g => g.AddComponent<ParticleSystem>());
			m.PartikleDymPuff = Prefab("DymPuff", g => g.AddComponent<ParticleSystem>());
			m.Coin20 = Prefab("Coin20", g =>
			{
				g.AddComponent<Rigidbody2D>();
				g.AddComponent<CircleCollider2D>();
				// MONETKA's sprite is the tk2dSprite added on the coin's own object.
				g.AddComponent<MONETKA>().Spritewe = g.AddComponent<tk2dSprite>();
			});

			ls.skrMaster = m;
			ls.WorldCam = cam;
			ls.UICam = uiCam;
			ls.PanelUI = hud;
			ls.PozCoin = Obj("PozCoin", hud).transform;
			ls.PozStart = Obj("PozStart", null, -2, 0).transform;
			// Ground behind the first segment, where braking backs the car until the monster comes for it.
			Miasto.Grunt(Obj("ZaStartem", null, -102, 0), 100, 1);
			ls.PozPlayerStart = Obj("PozPlayerStart", null, 2, 0.6f).transform;
			// Master's Player begins as the start marker at (2, 0.6).
			m.Player = ls.PozPlayerStart;
			ls.PoolLewel = Obj("PoolLewel").transform;
			ls.KartaLewel = Prefab("KartaLewel", g => Label("NowyDystrykt", g.transform)).gameObject;
			ls.AchivKont = Prefab("AchivKont", g =>
			{
				AchivKont a = g.AddComponent<AchivKont>();
				a.Tytul = Label("Tytul", g.transform);
			});
			// The four gap lengths match the four filler sizes Miasto builds for each gap.
			ls.DlugosciPrzerwMDomami = new[] { 10, 20, 30, 50 };
			LewelSpawn.Kategoria[] k = { LewelSpawn.Kategoria.Miasto, LewelSpawn.Kategoria.Droga, LewelSpawn.Kategoria.Bezdroza, LewelSpawn.Kategoria.Cos };
			LewelSpawn.Kategoria[] d = { LewelSpawn.Kategoria.Droga, LewelSpawn.Kategoria.Miasto, LewelSpawn.Kategoria.Cos, LewelSpawn.Kategoria.Bezdroza };
			// From level 40 the third set's levels (44, 50, 56, ...) open with the off-road stretch.
			LewelSpawn.Kategoria[] b = { LewelSpawn.Kategoria.Bezdroza, LewelSpawn.Kategoria.Miasto, LewelSpawn.Kategoria.Droga, LewelSpawn.Kategoria.Cos };
			// Six combination slots share three orders. Slots 0 and 4 open in the city, slots 1, 3
			// and 5 on the road, and slot 2 off-road.
			ls.Kominaca0 = k; ls.Kominaca1 = d; ls.Kominaca2 = b; ls.Kominaca3 = d; ls.Kominaca4 = k; ls.Kominaca5 = d;
			ls.CarPlayerStr = new string[9];
			// The paths run from "Pojazdy/Auto0" to "Pojazdy/Auto8", the same nine that Auta
			// registers, so each load finds a prefab.
			for (int i = 0; i < 9; i++) ls.CarPlayerStr[i] = "Pojazdy/Auto" + i;
			Auta();
			ls.GodzilaSkr = Godzilla(m);
			RunPrzeszkody.Build(m, ls);
			Miasto.Build(ls);
			Bazy.Run(m, ls);
		}

		/// <summary>
		/// For HolderUtitles this makes HolderUtitlesIkonka0 to HolderUtitlesIkonka3 and the label
		/// HolderUtitlesIle. The counts start as four zeros.
		/// </summary>
		static void Holder(Transform t, out int[] ile, out GameObject[] ikonki, out UILabel label)
		{
			ile = new int[4];
			ikonki = new GameObject[4];
			for (int i = 0; i < 4; i++) ikonki[i] = Off(Obj(t.name + "Ikonka" + i, t));
			label = Label(t.name + "Ile", t);
		}

		static void Audio(Master m)
		{
			// Reflection walks Master's public fields. Every AudioClip field gets a clip named
			// after the field. Every AudioClip[] field gets three, so a field X gets X0, X1 and
			// X2. Fields of other types are left alone.
			foreach (System.Reflection.FieldInfo f in typeof(Master).GetFields())
			{
				if (f.FieldType == typeof(AudioClip)) f.SetValue(m, Clip(f.Name));
				if (f.FieldType == typeof(AudioClip[])) f.SetValue(m, new[] { Clip(f.Name + "0"), Clip(f.Name + "1"), Clip(f.Name + "2") });
			}
		}

		/// <summary>The player's cars under the Resources paths LewelSpawn loads them from.</summary>
		static void Auta()
		{
			// The shell prefab is built once; of the nine cars, only car 6 receives it.
			Transform pocisk = Prefab("CzolgPocisk", g =>
			{
				g.AddComponent<Rigidbody2D>().mass = 10;
				g.AddComponent<CircleCollider2D>();
				g.AddComponent<czolgPocisk>();
			});
			// Car 4 is the jet and car 6 the tank; the rest are plain cars. Each is registered
			// under the path LewelSpawn loads from.
			for (int i = 0; i < 9; i++) Host.Resource("Pojazdy/Auto" + i, Auto("Auto" + i, i == 4, i == 6 ? pocisk : null).gameObject);
		}

		/// <summary>
		/// A car: its root holds the body (CarControler, NewCarControll, CarController2D on a Rigidbody2D)
		/// and the two wheels, each its own body, as CarControler reads them. Car 4 is the jet (Odrzutowiec):
		/// NewCarControll takes its wheels off and Odrzutowiec flies the body. Car 6 is the tank: its barrel
		/// fires shells (HolderUtitles item 1 -> CarControler.FireCzolg).
		/// </summary>
		public static Transform Auto(string name, bool odrzutowiec = false, Transform czolgPocisk = null)
		{
			return Prefab(name, root =>
			{
				GameObject body = Obj("Car", root.transform);
				// The body goes on layer 14 (Gracz), as do both wheels in Kolo.
				body.layer = Gracz;
				Rigidbody2D rig = body.AddComponent<Rigidbody2D>();
				body.AddComponent<PolygonCollider2D>();
				body.AddComponent<AudioSource>();
				CarController2D c2d = body.AddComponent<CarController2D>();
				NewCarControll nc = body.AddComponent<NewCarControll>();
				CarControler cc = body.AddComponent<CarControler>();
				c2d.MaxSpeed = 10;
				c2d.Acceleration = 20;
				// The wheels are children of the root, not the body, so each keeps its own
				// Rigidbody2D apart from the body's. Each wheel's pivot is the wheel object
				// itself.
				c2d.FrontWheelObj = Kolo("KoloPrzod", root.transform, 1.2f);
				c2d.BackWheelObj = Kolo("KoloTyl", root.transform, -1.2f);
				c2d.FrontWheel.WheelPivot = c2d.FrontWheelObj;
				c2d.BackWheel.WheelPivot = c2d.BackWheelObj;

				nc.CarSkrypt = c2d;
				nc.Rig = rig;
				nc.whatIsGround = MaskaZiemi;
				// The two ground checks sit under the wheels at x plus and minus 1.2, 0.6 below
				// the body.
				nc.GroundCheck = new[] { Obj("GroundCheck0", body.transform, 1.2f, -0.6f).transform, Obj("GroundCheck1", body.transform, -1.2f, -0.6f).transform };
				nc.Rozwalacz = Off(Obj("Rozwalacz", body.transform));
				nc.RozwalaczKill = Off(Obj("RozwalaczKill", body.transform));
				nc.MaxSpeedGaz = 16;
				nc.PartikleNitro = Obj<ParticleSystem>("PartikleNitro", body.transform);
				nc.PartikleNitro.gameObject.AddComponent<AudioSource>();
				nc.NitroAudio = nc.PartikleNitro.GetComponent<AudioSource>();

				cc.Rig = rig;
				cc.trans = body.transform;
				cc.CArControl2dSkr = c2d;
				cc.NewCarContSkr = nc;
				cc.carSprity = Obj("carSprity", body.transform);
				cc.Anim = cc.carSprity.AddComponent<Animator>();
				cc.carSprKola = Off(Obj("carSprKola", cc.carSprity.transform));
				cc.Kontener = Off(Obj("Kontener", body.transform)).transform;
				Ludek(cc.Kontener);
				cc.InCar = Obj("InCar", body.transform).transform;
				cc.InCar.gameObject.AddComponent<KontCar>().target = body.transform;
				cc.OutPoz = Obj("OutPoz", body.transform, -1, 0).transform;
				cc.PozKol1 = Obj("PozKol1", body.transform, 1.2f, -0.5f).transform;
				cc.PozKol2 = Obj("PozKol2", body.transform, -1.2f, -0.5f).transform;
				cc.KolaTrans = new[] { Obj("KoloRef0", body.transform, 1.2f, -0.5f).transform, Obj("KoloRef1", body.transform, -1.2f, -0.5f).transform };
				cc.OdlKola = new float[2];
				// These calls find the CircleCollider2D that Kolo added, so the wheels must be
				// built first, as they are above.
				cc.koloKOl1 = c2d.FrontWheelObj.GetComponent<CircleCollider2D>();
				cc.koloKOl2 = c2d.BackWheelObj.GetComponent<CircleCollider2D>();
				// CarControler uses the same two destroyer objects as NewCarControll, not copies
				// of them.
				cc.Rozwalacz = nc.Rozwalacz;
				cc.RozwalaczKill = nc.RozwalaczKill;
				cc.RozwalaczDolCrash = Off(Obj("RozwalaczDolCrash", body.transform));
				cc.Zgniatacz = Off(Obj("2", body.transform));
				cc.HiterItemsow = Obj("HiterItemsow", body.transform);
				// The item hitter reaches past the crusher (1), so that it meets a prop before the prop breaks.
				CircleCollider2D hiter = cc.HiterItemsow.AddComponent<CircleCollider2D>();
				hiter.isTrigger = true;
				hiter.radius = 1.2f;
				cc.HiterItemsow.AddComponent<HitCarTriger>();
				cc.OponaAudio = Obj<AudioSource>("OponaAudio", body.transform);
				// The tyre sound starts muted.
				cc.OponaAudio.mute = true;
				cc.AudioStartEngine = Clip("StartEngine");
				// Each wheel's kolo points at the body's Rigidbody2D and CarControler and owns a
				// smoke particle child.
				foreach (Transform k in new[] { c2d.FrontWheelObj, c2d.BackWheelObj })
				{
					kolo kl = k.gameObject.AddComponent<kolo>();
					kl.Rig = rig;
					kl.CarSkr = cc;
					kl.Part = Obj<ParticleSystem>("Dym", k);
				}
				// Only the tank gets a barrel 1.5 ahead and 0.6 up, plus its shell prefab and
				// firing clip.
				if (czolgPocisk != null)
				{
					cc.LufaCzolg = Obj("LufaCzolg", body.transform, 1.5f, 0.6f).transform;
					cc.CzolgPocisk = czolgPocisk;
					cc.pociskAudio = Clip("CzolgStrzal");
				}
				// Every car but the jet ends here. The jet becomes lighter (mass 5) and gets
				// Odrzutowiec, which treats the ground layer as walls.
				if (!odrzutowiec) return;
				rig.mass = 5;
				Odrzutowiec o = body.AddComponent<Odrzutowiec>();
				o.Anim = Obj<Animator>("Skrzydla", body.transform);
				o.Przod = Obj("Przod", body.transform, 1.5f, 0).transform;
				o.Tyl = Obj("Tyl", body.transform, -1.5f, 0).transform;
				o.whatIsWall = MaskaZiemi;
				o.Rozkladanie = Clip("Rozkladanie");
			}).transform;
		}

		/// <summary>The driver's (and the hero's) look from the store: the nine hats and hairs (Wlosy) and the vest over the belly (Kamizelka).</summary>
		public static void Ludek(Transform t)
		{
			// Nine hair objects go to Wlosy. The vest's Kamizelka holds the Brzuch object as its
			// belly sprite.
			Obj<Wlosy>("Wlosy", t).Obj_Wlosy = Objs("Wlos", t, 9);
			Obj<SpriteRenderer>("Kamizelka", t).gameObject.AddComponent<Kamizelka>().SpritBrzuch = Obj<SpriteRenderer>("Brzuch", t).gameObject;
		}

		static Transform Kolo(string name, Transform root, float x)
		{
			// Wheels sit 0.5 below the root, at the same x of plus and minus 1.2 that the body's
			// PozKol points use.
			GameObject k = Obj(name, root, x, -0.5f);
			k.layer = Gracz;
			k.AddComponent<Rigidbody2D>();
			k.AddComponent<CircleCollider2D>();
			k.AddComponent<AudioSource>();
			return k.transform;
		}

		/// <summary>The monster that chases a stalled player: waits inactive until LewelSpawn calls it.</summary>
		static Godzilla Godzilla(Master m)
		{
			// The monster starts 30 behind the origin and 2 up, behind the start point.
			GameObject g = Obj("Godzilla", null, -30, 2);
			Godzilla gz = g.AddComponent<Godzilla>();
			gz.trans = g.transform;
			// speedTemp starts equal to speed, at 8.
			gz.speed = gz.speedTemp = 8;
			gz.Anim = g.AddComponent<Animator>();
			// The head follows target (its IK goal), which the monster lunges at the player and lifts to eat.
			gz.target = Obj("target", g.transform, 2, 3).transform;
			gz.AnimSczeki = Obj<Animator>("Sczeki", gz.target);
			gz.LookAtTarget = gz.AnimSczeki.gameObject.AddComponent<PathologicalGames.SmoothLookAtConstraint>();
			gz.Lapacz = Obj("Lapacz", gz.AnimSczeki.transform);
			gz.celZjadaj = Obj("celZjadaj", g.transform, 1, 5).transform;
			gz.cel = Obj("cel", g.transform).transform;
			gz.Wgebie = Obj("Wgebie", gz.AnimSczeki.transform).transform;
			gz.SczekiKol = new[] { Obj<PolygonCollider2D>("SczekiGora", gz.AnimSczeki.transform), Obj<PolygonCollider2D>("SczekiDol", gz.AnimSczeki.transform) };
			gz.Rozwalacz = Off(Obj("RozwalaczGodzilli", g.transform));
			// The monster is switched off only after all its parts are attached.
			g.SetActive(false);
			return gz;
		}
	}
}
