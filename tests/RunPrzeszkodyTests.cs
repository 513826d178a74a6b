using System.Linq;
using Play;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class RunPrzeszkodyTests
	{
		/// <summary>Scene 1 straight away, the first-run tutorial already seen.</summary>
		static void Gra()
		{
			PlayerPrefs.SetInt("Tut1", 1);
			Scenes.Register();
			Host.LoadScene(1);
			Host.Run(1.5f);
		}

		static GameObject Auto { get { return CarControler.instance.gameObject; } }

		[Fact]
		public void R3_the_run_smashes_glass_crates_lamps_traffic_and_trucks_for_coins_and_counters()
		{
			// Level 8's city: nothing is paid before a smash; into the second building the car breaks the
			// glass at its door; soldiers go down in a combo.
			RunMiastoTests.Start(8);
			Host.Run(1);
			Assert.Equal(0, Master.instance.Coins + Org.Score + StoreManager.instance.IlZabWrogow);
			Home dom = LewelSpawn.instance.DomyZespanowane[1].GetComponent<Home>();
			Host.Run(1.5f);
			Assert.False(dom.Zespamowane.First(t => t.name.StartsWith("Okno")).Find("Szyba").gameObject.activeSelf);
			Do(() => Master.instance.Hits >= 2);
			Assert.Equal("2", Master.instance.ComboHitSkr.Liczba.text);

			// Level 7's roads from the menu's start button, with the doubler: nothing is paid before the car has
			// driven on to its first smash; the car's item hitter meets the props, crates fly and pay, lamps
			// break, traffic breaks part by part and trucks blow up (a blown-up truck comes back whole when the pool
			// brings it again), up to the base; every coin is a smash's, doubled.
			RunMiastoTests.Start(7, -1, "DaubleCoin", 0);
			Host.Run(1);
			Assert.True(Host.Click(Host.Named("BtnStart")));
			Do(() => Org.Score > 0);
			Assert.True(Auto.transform.position.x > LewelSpawn.instance.PozPlayerStart.position.x + 2);
			StoreManager sm = StoreManager.instance;
			bool hiter = false, paczka = false, lampa = false, ciezarowka = false;
			TruckcarKiller wybuchla = null;
			bool? calaZnowu = null;
			while (!LewelSpawn.instance.wBazie && Time.time < 30)
			{
				Host.Frame();
				hiter |= !CarControler.instance.HiterItemsow.activeSelf;
				paczka |= Object.FindObjectsOfType<paczek>().Any(p => !p.GetComponent<Rigidbody2D>().isKinematic);
				lampa |= Object.FindObjectsOfType<ItemRozp>().Any(l => !l.Obiekty[0].activeSelf);
				ciezarowka |= Object.FindObjectsOfType<TruckcarKiller>().Any(t => t.gotowe);
				wybuchla = wybuchla ?? Object.FindObjectsOfType<TruckcarKiller>().FirstOrDefault(t => t.gotowe);
				if (wybuchla != null && !wybuchla.gotowe && calaZnowu == null) calaZnowu = wybuchla.Truck.All(t => t.gameObject.activeSelf);
			}
			Host.Run(4);
			Assert.True(hiter && CarControler.instance.HiterItemsow.activeSelf);
			Assert.True(paczka && lampa && ciezarowka);
			Assert.True(calaZnowu);
			Assert.True(sm.SmashedCars > 0);
			Assert.Equal(2 * Org.Score, Master.instance.Coins);

			// The run's end saves the counters.
			int[] liczniki = { sm.SmashedCars, sm.DONATS, sm.IlZabWrogow };
			Host.Key(KeyCode.Escape);
			Host.Frame();
			Host.Key(KeyCode.Escape);
			Host.Run(1.5f);
			Assert.Equal(liczniki, new[] { Load.LoadInt("SmashedCars"), Load.LoadInt("DONATS"), Load.LoadInt("IlZabWrogow") });
			Assert.Empty(Host.Errors);
		}

		/// <summary>The newest instance of a pooled prefab ("KulaEn001", "KulaEn002", ...).</summary>
		static GameObject Ostatni(string nazwa)
		{
			return Object.FindObjectsOfType<Transform>().Where(t => t.name.StartsWith(nazwa) && t.gameObject.activeInHierarchy).OrderBy(t => t.name).Last().gameObject;
		}

		[Fact]
		public void R4_soldiers_and_enemy_cars_shoot_the_car_and_go_down_under_it()
		{
			// The first building's soldier sees the car and fires (his attack clip's shot): the bullet hits;
			// rammed, he goes down.
			RunMiastoTests.Start(0);
			while (Master.instance.Life == 10 && Time.time < 5) Host.Frame();
			Assert.Equal(9.75f, Master.instance.Life);
			Wrog wrog = Object.FindObjectsOfType<Wrog>().Single(w => w.Anim.States[0] == "Atak");
			Host.Run(1);
			Assert.True(wrog.zbity);
			Assert.Equal(1, StoreManager.instance.IlZabWrogow);

			// Level 59's roads, on draws that bring a chaser, a laser soldier and a gun car: a chaser starts
			// driving when its detector sees the car. A laser soldier burns the car every 25 frames on target,
			// and goes down under it.
			RunMiastoTests.Start(59);
			Random.seed = 71;
			Do(() => Object.FindObjectsOfType<CarSciga>().Any(s => s.CarSkr.vertical == 1));
			Wrog laser = Czekaj(() => Object.FindObjectsOfType<Wrog>().FirstOrDefault(w => w.Laser));
			float zycie;
			do { zycie = Master.instance.Life; Host.Frame(); } while (Master.instance.Life == zycie && Time.time < 40);
			Assert.Equal(zycie - 0.15f, Master.instance.Life, 3);
			Do(() => laser.zbity);
			// The gun car opens fire when its detector sees the car: the shot hits; rammed, its gunner is gone.
			CarAtak atak = Czekaj(() => Object.FindObjectsOfType<CarAtak>().FirstOrDefault(a => a.Anim.GetBool("Atak")));
			do { zycie = Master.instance.Life; Host.Frame(); } while (Master.instance.Life == zycie && Time.time < 40);
			Assert.Equal(zycie - 1, Master.instance.Life);
			Do(() => !atak.Anim.gameObject.activeSelf);
			Assert.Empty(Host.Errors);
		}

		/// <summary>Runs the run until it brings what is looked for (by 40 s of the run).</summary>
		static T Czekaj<T>(System.Func<T> co) where T : class
		{
			T t;
			while ((t = co()) == null && Time.time < 40) Host.Frame();
			Assert.NotNull(t);
			return t;
		}

		/// <summary>Runs the run until the condition holds (by 40 s of the run).</summary>
		internal static void Do(System.Func<bool> warunek)
		{
			while (!warunek() && Time.time < 40) Host.Frame();
			Assert.True(warunek());
		}

		/// <summary>The first active piece of a kind ahead of the car by at least dx.</summary>
		static T Przed<T>(float dx = 0) where T : Component
		{
			return Czekaj(() => Object.FindObjectsOfType<T>().Where(t => t.transform.position.x > Auto.transform.position.x + dx).OrderBy(t => t.transform.position.x).FirstOrDefault());
		}

		[Fact]
		public void R4_ufo_beam_and_dragon_hurt_the_car_and_break_under_it()
		{
			// From level 6 the road brings saucers. A beam lifts the car: four swipes down break free; the
			// next beam brings the car up to its saucer, which costs a life.
			RunMiastoTests.Start(7);
			UfoRay ufo = Czekaj(() => Object.FindObjectsOfType<UfoRay>().FirstOrDefault(u => u.Wciagam));
			float zycie = Master.instance.Life;
			for (int i = 0; i < 4; i++) { Host.Swipe("down"); Host.Run(0.1f); }
			Assert.False(ufo.Wciagam);
			Assert.Equal(zycie, Master.instance.Life);
			ufo = Czekaj(() => Object.FindObjectsOfType<UfoRay>().FirstOrDefault(u => u.Wciagam && u != ufo));
			do { zycie = Master.instance.Life; Host.Frame(); } while (ufo.Wciagam && Time.time < 40);
			Assert.Equal(zycie - 1, Master.instance.Life);
			// Rammed fast (a jump on nitro), a saucer breaks.
			ufo = Przed<UfoRay>(8);
			Do(() => Auto.transform.position.x > ufo.transform.position.x - 8);
			Assert.True(Host.Click(Host.Named("btnPowerUpowy")));
			Do(() => Auto.transform.position.x > ufo.transform.position.x - 5);
			Host.Swipe("up");
			Host.Run(0.5f);
			Assert.False(ufo.gameObject.activeSelf);

			// Above level 120 the road brings dragons: the dragon's clip fires its shot when the car is in
			// range, and it hits; driven into, the dragon loses its head and its body breaks.
			RunMiastoTests.Start(121);
			smok smok = Przed<smok>(16);
			Do(() => Auto.transform.position.x > smok.transform.position.x - 16);
			zycie = Master.instance.Life;
			Do(() => !smok.Glowa.activeSelf);
			Assert.Equal(zycie - 1, Master.instance.Life);
			Host.Run(0.5f);
			Assert.True(smok.ElementyRozw[0].gameObject.activeSelf);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void R4_spider_mech_rockets_spikes_and_the_monster_hurt_the_car()
		{
			// Level 56 opens off-road, past 50 with the spider mech. Spikes across the road cost a life.
			RunMiastoTests.Start(56);
			Transform kolce = Przed<Kolce>().transform;
			float zycie = Master.instance.Life;
			Do(() => Auto.transform.position.x > kolce.position.x + 1);
			Assert.Equal(zycie - 1, Master.instance.Life);

			// The spider mech aims and fires when the car is near: the bullet hits. Hit hard, a leg breaks
			// and it slows.
			Tlow_Pajak pajak = Przed<Tlow_Pajak>();
			Do(() => pajak.FireSprite.activeSelf);
			KulaEn kula = Ostatni("KulaEn").GetComponent<KulaEn>();
			Do(() => !kula.gameObject.activeSelf);
			Assert.True(kula.killed);
			Do(() => !pajak.CZesci[0].activeSelf || !pajak.CZesci[1].activeSelf);
			Assert.True(Mathf.Abs(pajak.speed) < 2);

			// A rocket trap launches as the car passes: the rocket throws the car and costs a life.
			czujRakieta pulapka = Przed<czujRakieta>();
			Do(() => pulapka.Rak.activeSelf);
			zycie = Master.instance.Life;
			Do(() => pulapka.Rak.GetComponent<rocket>().koniec);
			Host.Run(0.05f);
			Assert.Equal(zycie - 1, Master.instance.Life);
			Assert.True(CarControler.instance.Rig.velocity.y > 0);

			// Stalled (braking back) on a new run, the car is met by the monster, whose steps shake the
			// camera; it is caught in its mouth and eaten (its jaws' clip ends the car and the life): the
			// revive window opens.
			Host.Reset();
			Gra();
			Host.Run(3);
			bool wstrzas = false;
			for (int i = 0; i < 40 && !Master.instance.JestemMartwy; i++)
			{
				Host.Swipe("left");
				for (int k = 0; k < 27; k++) { Host.Frame(); wstrzas |= LewelSpawn.instance.GodzilaSkr.gameObject.activeSelf && (Vector2)CameraT.instance.kont.localPosition != new Vector2(CameraT.instance.PozXKamery, CameraT.instance.PozYKamery); }
			}
			Assert.True(wstrzas);
			Assert.True(LewelSpawn.instance.GodzilaSkr.MamGo);
			Host.Run(1.5f);
			Assert.NotNull(Revive.instance);
			Assert.Equal(new Vector3(CameraT.instance.PozXKamery, CameraT.instance.PozYKamery, -106.849f), CameraT.instance.kont.localPosition);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void R6_tank_car_fires_its_shells_from_the_holder()
		{
			Host.Reset();
			Zapis(new bool[40], 0, 15);
			Gra();
			Assert.Equal("Auto6(Clone)", CarControler.instance.transform.parent.name);
			Assert.Equal(20, HolderUtitles.instance.IleTegoMam[1]);
			Assert.True(Host.Click(HolderUtitles.instance.gameObject));
			Transform pocisk = Ostatni("CzolgPocisk").transform;
			Assert.True(pocisk.GetComponent<Rigidbody2D>().velocity.x > 0);
			Assert.Equal(19, HolderUtitles.instance.IleTegoMam[1]);
			// It bursts on what it meets.
			Host.Run(0.5f);
			Assert.False(pocisk.gameObject.activeSelf);
			Assert.Empty(Host.Errors);
		}

		/// <summary>A save from the store: single-use items (1 nitro, 2 air strike) and base items (DetalicznyItems).</summary>
		internal static void Zapis(bool[] jednorazowe, int bazowe, int auto = 10)
		{
			Save.SaveBoolArray("SingleUseIrems", jednorazowe);
			Save.SaveIntArray("UpgrateItems", new int[40]);
			Save.SaveBoolArray("UnlockablesItems", new bool[40]);
			Save.SaveBoolArray("AchivZdobyte", new bool[40]);
			int[] equip = new int[40];
			equip[auto] = 2;
			Save.SaveIntArray("EquipItems", equip);
			int[] detaliczne = new int[40];
			detaliczne[0] = bazowe;
			Save.SaveIntArray("DetalicznyItems", detaliczne);
		}

		[Fact]
		public void R6_power_up_button_and_item_holders_fire_nitro_and_the_air_strike()
		{
			Host.Reset();
			bool[] jednorazowe = new bool[40];
			jednorazowe[1] = jednorazowe[2] = true;
			Zapis(jednorazowe, 2);
			Save.SaveBool("Tut2", true);
			Gra();

			// The bought nitro fills the bar; the holders show the air strike and the two base items.
			Assert.Equal(1f, Master.instance.NitroPrel.fillAmount);
			Assert.Equal(1, StoreManager.instance.NitroCount);
			Assert.True(HolderUtitles.instance.Ikonki[0].activeSelf);
			Assert.True(HolderUtit_Baza.instance.Ikonki[0].activeSelf);
			Assert.Equal("2", HolderUtit_Baza.instance.Ile.text);
			// A swipe right burns nitro while the finger is down.
			Host.Swipe("right");
			Host.Run(0.1f);
			Assert.True(Master.instance.Nitro < 100);
			// The power-up button's nitro: the killing smasher on and a higher top speed for a second.
			Assert.True(Host.Click(Host.Named("btnPowerUpowy")));
			Assert.True(CarControler.instance.RozwalaczKill.activeSelf);
			Host.Run(0.6f);
			Assert.True(CarControler.instance.Rig.velocity.x > 15);
			Host.Run(0.5f);
			Assert.False(CarControler.instance.RozwalaczKill.activeSelf);

			// Pressing the holder calls the air strike and uses the item up: seven rockets come down and
			// burst on the ground.
			Host.Click(HolderUtitles.instance.gameObject);
			Assert.False(HolderUtitles.instance.gameObject.activeSelf);
			Assert.Equal(1, StoreManager.instance.AreStrikeCount);
			Host.Run(0.75f);
			StrikeRocket rakieta = Host.Named("StrikeRocket007").GetComponent<StrikeRocket>();
			while (rakieta.Spritee.activeSelf && Time.time < 10) Host.Frame();
			Assert.InRange(rakieta.transform.position.y, -1, 0.5f);
			Assert.Contains(Object.FindObjectsOfType<Bomba>(), b => Vector3.Distance(b.transform.position, rakieta.transform.position) < 1.5f);
			Host.Run(2.5f);
			Assert.Null(Host.Named("AirStrike001"));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void R8_tutorials_show_once_and_an_achievement_pops_up_in_the_chosen_language()
		{
			Host.Reset();
			bool[] jednorazowe = new bool[40];
			jednorazowe[1] = true;
			Zapis(jednorazowe, 0);
			PlayerPrefs.SetInt("WybranyJezyk", 1);
			Scenes.Register();
			Host.LoadScene(1);
			Host.Run(0.1f);

			// The first nitro brings the second tutorial, two seconds into the first run the first one,
			// slowing time until it is closed; both are saved as seen.
			Assert.True(Host.Click(Host.Named("btnZamknijTut2")));
			Host.Run(2f);
			Assert.Equal(0.1f, Time.timeScale, 3);
			Assert.True(Host.Click(Host.Named("btnZamknijTut1")));
			Host.Frame();
			Assert.Equal(1f, Time.timeScale);
			Assert.Null(Host.Named("WindowTut1(Clone)"));
			Assert.True(Load.LoadBool("Tut1") && Load.LoadBool("Tut2"));

			// The second soldier run over reaches achievement 0: its title pops up in Chinese, and it is saved.
			while (Host.Named("AchivKont001") == null && Time.time < 15) Host.Frame();
			Host.Frame();
			Assert.Equal(2, StoreManager.instance.IlZabWrogow);
			Assert.Equal(Org.instance.Teksty[112], Host.Named("AchivKont001").GetComponent<AchivKont>().Tytul.text);
			Assert.Equal("易如反掌", Org.instance.Teksty[112]);
			Assert.True(Load.LoadBoolArray("AchivZdobyte")[0]);
			Host.Run(3.1f);
			Assert.Null(Host.Named("AchivKont001"));

			// The level-0 base marks its diamond for the tutorial: the marker follows it over the UI and hides while
			// the camera is zoomed out.
			UIBazaTut znacznik = Czekaj(() => Host.Named("BazaTut0001")).GetComponent<UIBazaTut>();
			Host.Frame();
			Assert.NotNull(znacznik.Target.GetComponent<Diament>());
			Vector3 cel = Master.instance.UICAm.ViewportToWorldPoint(Master.instance.WorldCam.WorldToViewportPoint(znacznik.Target.position + Vector3.right));
			Assert.Equal(cel.x, znacznik.transform.position.x, 3);
			Host.Key(KeyCode.A);
			Host.Run(1f);
			Assert.False(znacznik.Kont.gameObject.activeSelf);
			Assert.Empty(Host.Errors);
		}
	}
}
