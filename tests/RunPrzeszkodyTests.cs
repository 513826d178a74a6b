using System.Linq;
using PathologicalGames;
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

		/// <summary>A piece the level pools in "L", placed ahead of the car as a segment's spawn point would.</summary>
		static Transform Postaw(Transform prefab, float dx, float dy = 0)
		{
			return PoolManager.Pools["L"].Spawn(prefab, CarControler.instance.trans.position + new Vector3(dx, dy, 0), Quaternion.identity);
		}

		/// <summary>A blast (as a barrel or a rocket spawns it) on a target, given a moment to reach it.</summary>
		static void Wybuch(Transform cel)
		{
			PoolManager.Pools["P"].Spawn(Master.instance.Bomba, cel.position, Quaternion.identity);
			Host.Run(0.05f);
		}

		[Fact]
		public void R3_props_cars_trucks_and_the_ground_pound_break_for_coins_and_counters()
		{
			Host.Reset();
			PlayerPrefs.SetInt("DaubleCoin", 1);
			Gra();
			LewelSpawn ls = LewelSpawn.instance;
			ls.odlegloscDoBazy = 1000;
			StoreManager sm = StoreManager.instance;

			// A crate flies off when the car hits it and blows up two seconds later.
			Transform paczka = Postaw(RunPrzeszkody.Paczka, 3);
			Host.Collide(paczka.gameObject, Auto, new Vector2(10, 0));
			Assert.False(paczka.GetComponent<Rigidbody2D>().isKinematic);
			Assert.Equal(1, sm.DONATS);
			// A barrel crushed from above by the car's crusher (a hitter named after its damage) explodes.
			Transform beczka = Postaw(RunPrzeszkody.Beczka, 4, -1);
			Host.Run(1.1f);
			Host.Trigger(beczka.gameObject, CarControler.instance.Zgniatacz);
			Assert.False(beczka.gameObject.activeSelf);
			Assert.Equal(1, sm.TNTbarrels);
			Host.Run(1.2f);
			Assert.False(paczka.gameObject.activeSelf);

			// A traffic car ahead breaks part by part as the car drives through: a bonus each, then it counts as smashed.
			int wynik = Org.Score;
			Postaw(ls.CarScigacze[0], 8);
			for (int i = 0; i < 120 && sm.SmashedCars == 0; i++) Host.Frame();
			Assert.Equal(wynik + 3, Org.Score);
			Assert.Equal(1, sm.SmashedCars);
			Assert.True(Host.Named("Bonus1001").GetComponent<Bonus_1>().liczba0[1].activeSelf);
			// A blast breaks the truck's trailer part by part; driven into, the truck blows up.
			Transform truck = Postaw(ls.Truck[0], 6);
			PrzyczepaKola przyczepa = truck.GetComponentInChildren<PrzyczepaKola>();
			Host.Run(0.1f);
			wynik = Org.Score;
			Wybuch(przyczepa.CZujki[0]);
			Assert.True(przyczepa.CZesciRozw[0].activeSelf);
			Assert.Equal(wynik + 5, Org.Score);
			Host.Trigger(truck.gameObject, Auto);
			Host.Run(3f); // the blast may slow the time down
			Assert.False(truck.Find("Kabina").gameObject.activeSelf);
			Assert.NotNull(Host.Named("Wrak001"));

			// A blast shatters a window; a street lamp crushed in its middle breaks from there up.
			Transform okno = Postaw(RunPrzeszkody.Okno, 2);
			Wybuch(okno);
			Assert.False(okno.gameObject.activeSelf);
			Transform lampa = Postaw(RunPrzeszkody.Latarnia, 3, -2);
			Host.Run(1.1f);
			Host.Trigger(lampa.GetChild(1).gameObject, CarControler.instance.Zgniatacz);
			Host.Run(0.1f);
			Assert.True(lampa.GetChild(0).gameObject.activeSelf);
			Assert.False(lampa.GetChild(2).gameObject.activeSelf);

			// The ground pound's wave shatters glass.
			Transform szyba = Postaw(RunPrzeszkody.Szyba, 2);
			Host.Swipe("down");
			Host.Run(0.2f);
			Host.Trigger(Host.Named("wDol001"), szyba.gameObject);
			Assert.False(szyba.gameObject.activeSelf);

			// The smash bonuses' coins have flown to the counter; a coin is worth 20, doubled by the
			// doubler, and sends one more coin flying over the UI.
			Host.Run(1f);
			int monety = Master.instance.Coins;
			Assert.True(monety > 0);
			Transform coin = PoolManager.Pools["P"].Spawn(Master.instance.Coin20, CarControler.instance.trans.position, Quaternion.identity);
			Host.Collide(coin.gameObject, Auto, Vector2.zero);
			Assert.Equal(monety + 40, Master.instance.Coins);
			Assert.Equal((monety + 40).ToString(), Master.instance.CoinsLeb[0].text);
			Assert.NotNull(Object.FindObjectOfType<MonetaUI>());
			Host.Run(0.7f);
			Assert.True(Master.instance.Coins >= monety + 42); // the run goes on smashing

			// Soldiers run over in a row make a combo, paid (4 coins a hit) as a bonus when it runs out.
			Postaw(ls.Wrogowie[0], 5); Postaw(ls.Wrogowie[0], 6);
			for (int i = 0; i < 120 && Master.instance.HitsTemp < 2; i++) Host.Frame();
			for (int i = 0; i < 300 && Master.instance.HitsTemp > 0; i++) Host.Frame();
			int hity = int.Parse(Master.instance.ComboHitSkr.Liczba.text);
			Assert.True(hity >= 2);
			wynik = Org.Score;
			Host.Run(1.5f);
			Assert.Equal(wynik + 4 * hity, Org.Score);

			// The run's end saves the counters.
			int[] liczniki = { sm.SmashedCars, sm.TNTbarrels, sm.IlZabWrogow };
			Assert.True(sm.IlZabWrogow >= 2);
			Host.Key(KeyCode.Escape);
			Host.Frame();
			Host.Key(KeyCode.Escape);
			Host.Run(1.5f);
			Assert.Equal(liczniki, new[] { Load.LoadInt("SmashedCars"), Load.LoadInt("TNTbarrels"), Load.LoadInt("IlZabWrogow") });
			Assert.Empty(Host.Errors);
		}

		/// <summary>The newest instance of a pooled prefab ("KulaEn001", "KulaEn002", ...).</summary>
		static GameObject Ostatni(string nazwa)
		{
			return Object.FindObjectsOfType<Transform>().Where(t => t.name.StartsWith(nazwa) && t.gameObject.activeInHierarchy).OrderBy(t => t.name).Last().gameObject;
		}

		/// <summary>Life lost to one contact of the newest bullet with the car.</summary>
		static float Trafienie()
		{
			float zycie = Master.instance.Life;
			Host.Trigger(Ostatni("KulaEn"), Auto);
			return zycie - Master.instance.Life;
		}

		[Fact]
		public void R4_soldiers_and_enemy_cars_shoot_the_car_and_go_down_under_it()
		{
			Host.Reset();
			Gra();
			LewelSpawn ls = LewelSpawn.instance;
			ls.odlegloscDoBazy = 1000;
			float zycie;

			// A soldier sees the car, fires (its animation's SpamujKule) and hits; rammed, he goes down.
			Wrog wrog = Postaw(ls.Wrogowie[0], 14, -0.3f).GetComponent<Wrog>();
			for (int i = 0; i < 60 && wrog.Anim.States[0] != "Atak"; i++) Host.Frame();
			Assert.Equal("Atak", wrog.Anim.States[0]);
			Host.AnimationEvent(wrog.gameObject, "SpamujKule");
			Assert.Equal(0.25f, Trafienie());
			Host.Run(1.5f);
			Assert.True(wrog.zbity);

			// The laser soldier burns the car every 25 frames on target; a blast splatters him.
			Wrog laser = Postaw(ls.Wrogowie[3], 20, -0.3f).GetComponent<Wrog>();
			zycie = Master.instance.Life;
			for (int i = 0; i < 90 && Master.instance.Life == zycie; i++) Host.Frame();
			Assert.Equal(zycie - 0.15f, Master.instance.Life, 3);
			Wybuch(laser.transform);
			Assert.False(laser.gameObject.activeSelf);
			// The laser's pull threw the car forward; it slows back to its speed.
			for (int i = 0; i < 600 && CarControler.instance.Rig.velocity.x > 11; i++) Host.Frame();

			// The gun car ahead opens fire when its detector sees the car; its middle part broken, the gunner is gone.
			CarAtak atak = Postaw(ls.CarScigacze[2], 16).GetComponent<CarAtak>();
			zycie = Master.instance.Life;
			for (int i = 0; i < 120 && Master.instance.Life == zycie; i++) Host.Frame();
			Assert.Equal(zycie - 1, Master.instance.Life);
			Host.Trigger(atak.GetComponentsInChildren<czujCar>()[1].gameObject, Auto);
			Assert.False(atak.Anim.gameObject.activeSelf);
			// The chaser starts driving when its detector sees the car.
			CarSciga scigacz = Postaw(ls.CarScigacze[1], 3).GetComponent<CarSciga>();
			Host.Run(0.1f);
			Assert.Equal(1f, scigacz.CarSkr.vertical);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void R4_ufo_beam_and_dragon_hurt_the_car_and_break_under_it()
		{
			Host.Reset();
			Gra();

			// A UFO's beam lifts the car: four swipes down break free, else reaching the saucer costs a life.
			float zycie = Master.instance.Life;
			UfoRay ufo = Postaw(Resources.Load<Transform>("Ufo0"), 1.3f, 2.4f).GetComponent<UfoRay>();
			Host.Run(0.1f);
			Assert.True(ufo.Wciagam);
			for (int i = 0; i < 4; i++) { Host.Swipe("down"); Host.Run(0.1f); }
			Assert.False(ufo.Wciagam);
			Assert.Equal(zycie, Master.instance.Life);
			Host.Reset();
			Gra();
			ufo = Postaw(Resources.Load<Transform>("Ufo0"), 1.3f, 2.4f).GetComponent<UfoRay>();
			Host.Run(0.5f);
			Assert.Equal(zycie - 1, Master.instance.Life);
			// Rammed fast (nitro), a UFO breaks.
			Assert.True(Host.Click(Host.Named("btnPowerUpowy")));
			Host.Run(0.6f);
			Host.Collide(ufo.gameObject, Auto, new Vector2(20, 0));
			Assert.False(ufo.gameObject.activeSelf);

			// The dragon fires on its animation's Strzalll; the car knocks its head off and breaks its body.
			smok smok = Postaw(Resources.Load<Transform>("Pojazdy/SmokKont"), 6).GetComponent<smok>();
			Host.AnimationEvent(smok.Anim.gameObject, "Strzalll");
			Assert.Equal(1f, Trafienie());
			Host.Trigger(smok.Czujki[1], Auto);
			Host.Trigger(smok.Czujki[0], Auto);
			Assert.False(smok.Glowa.activeSelf);
			Assert.True(smok.ElementyRozw[0].gameObject.activeSelf);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void R4_spider_mech_rockets_spikes_and_the_monster_hurt_the_car()
		{
			Host.Reset();
			Gra();

			// The spider mech aims and fires when the car is near; hit hard, a leg breaks and it slows.
			Tlow_Pajak pajak = Postaw(Resources.Load<Transform>("Pojazdy/Pajak"), 12).GetComponent<Tlow_Pajak>();
			Host.Run(2.5f);
			Assert.Equal(1f, Trafienie());
			Host.Collide(pajak.CZesci[0], Auto, new Vector2(25, 0));
			Assert.False(pajak.CZesci[0].activeSelf);
			Assert.Equal(-2f / 1.5f, pajak.speed, 3);

			// A rocket trap launches as the car passes; the rocket throws the car and costs a life.
			Transform rakieta = Postaw(RunPrzeszkody.Rakieta, 1);
			Host.Trigger(rakieta.gameObject, Auto);
			float zycie = Master.instance.Life;
			Host.Trigger(rakieta.Find("Rak").gameObject, Auto);
			Host.Run(0.05f);
			Assert.Equal(zycie - 1, Master.instance.Life);
			// Spikes cost a life a second.
			zycie = Master.instance.Life;
			Host.Trigger(Postaw(Miasto.Kolce, 0).Find("KolTriger").gameObject, Auto);
			Assert.Equal(zycie - 1, Master.instance.Life);

			// Stalled (braking back), the car is chased by the monster, caught in its mouth and eaten.
			Godzilla gz = LewelSpawn.instance.GodzilaSkr;
			for (int i = 0; i < 30 && !gz.Lapacz.activeSelf; i++) { Host.Swipe("left"); Host.Run(0.45f); }
			Host.Trigger(gz.Lapacz, Auto);
			Host.AnimationEvent(gz.AnimSczeki.gameObject, "Koniec");
			Assert.True(Master.instance.JestemMartwy);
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
			Host.Collide(pocisk.gameObject, Postaw(RunPrzeszkody.Paczka, 5).gameObject, Vector2.zero);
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

			// Pressing the holder calls the air strike and uses the item up: seven rockets come down,
			// one reaching the ground blows up what is there.
			Host.Click(HolderUtitles.instance.gameObject);
			Assert.False(HolderUtitles.instance.gameObject.activeSelf);
			Assert.Equal(1, StoreManager.instance.AreStrikeCount);
			Host.Run(0.75f);
			Assert.NotNull(Host.Named("StrikeRocket007"));
			GameObject teren = new GameObject("Teren");
			teren.layer = RunPrzeszkody.Teren;
			teren.AddComponent<BoxCollider2D>();
			Host.Trigger(Host.Named("StrikeRocket001"), teren);
			Transform paczka = Postaw(RunPrzeszkody.Paczka, 2);
			Host.Trigger(paczka.gameObject, Ostatni("Bomba"));
			Assert.False(paczka.GetComponent<Rigidbody2D>().isKinematic);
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

			// The second soldier knocked down reaches achievement 0: its title pops up in Chinese, and it is saved.
			Transform[] wrogowie = { Postaw(LewelSpawn.instance.Wrogowie[0], 5), Postaw(LewelSpawn.instance.Wrogowie[0], 6) };
			Host.Frame();
			foreach (Transform w in wrogowie) Host.Collide(w.gameObject, Auto, new Vector2(10, 0));
			Host.Run(0.05f);
			Assert.Equal(Org.instance.Teksty[112], Host.Named("AchivKont001").GetComponent<AchivKont>().Tytul.text);
			Assert.Equal("易如反掌", Org.instance.Teksty[112]);
			Assert.True(Load.LoadBoolArray("AchivZdobyte")[0]);
			Host.Run(3.1f);
			Assert.Null(Host.Named("AchivKont001"));

			// A base tutorial marker follows its target over the UI and hides while the camera is zoomed out.
			UIBazaTut znacznik = PoolManager.Pools["UI"].Spawn(LewelSpawn.instance.BazaTut[2], Vector3.zero, Quaternion.identity).GetComponent<UIBazaTut>();
			znacznik.Target = CarControler.instance.trans;
			Host.Frame();
			Vector3 cel = Master.instance.UICAm.ViewportToWorldPoint(Master.instance.WorldCam.WorldToViewportPoint(znacznik.Target.position + Vector3.right));
			Assert.Equal(cel.x, znacznik.transform.position.x, 3);
			CameraT.instance.Przyblizenie = 14;
			Host.Run(1f);
			Assert.False(znacznik.Kont.gameObject.activeSelf);
			Assert.Empty(Host.Errors);
		}
	}
}
