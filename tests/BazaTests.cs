using System.Linq;
using System.Reflection;
using PathologicalGames;
using Play;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class BazaTests
	{
		/// <summary>
		/// Scene 1 on a level, with two grenades, 500 coins (a revive) and a store weapon upgrade
		/// (UpgrateItems index, level: 6 at most, the store's top) bought first, run until LewelSpawn
		/// has loaded the base and the car has driven into StartBAza.
		/// </summary>
		static void DoBazy(int lewel = 0, int bron = -1, int poziom = 0)
		{
			Host.Reset();
			PlayerPrefs.SetInt("LewelAchieved", lewel);
			PlayerPrefs.SetString("DetalicznyItems", "2" + string.Concat(Enumerable.Repeat(",0", 39)));
			PlayerPrefs.SetInt("TotalCoins", 500);
			Scenes.Register();
			Host.LoadScene(1);
			if (bron >= 0)
			{
				int[] u = Load.LoadIntArray("UpgrateItems");
				u[bron] = poziom;
				Save.SaveIntArray("UpgrateItems", u);
				Host.LoadScene(1);
			}
			Host.Frame();
			LewelSpawn.instance.odlegloscDoBazy = 50; // the base comes as early as on level 0
			for (int i = 0; i < 300 && (Baza.instance == null || Host.Named("StartBAza")); i++)
			{
				Host.Run(0.1f);
				Host.Click(Host.Named("btnZamknijTut1"));
			}
			Assert.False(Host.Named("StartBAza"));
			Random.seed = 1; // the base's fight draws alike whatever the road before it met
		}

		static void Czekaj(System.Func<bool> warunek, float sekundy)
		{
			for (float t = 0; t < sekundy && !warunek(); t += 0.1f) Host.Run(0.1f);
			Assert.True(warunek());
		}

		/// <summary>Waits as a player would, tapping fire and taking the revive whenever it is offered.</summary>
		static void Walcz(System.Func<bool> warunek, float sekundy)
		{
			Czekaj(() => { Host.Click(Host.Named("Revieve(Clone)")); Host.Click(Host.Named("ButonFire")); return warunek(); }, sekundy);
		}

		static GameObject Bohater { get { return PlayerClass.instance.gameObject; } }

		/// <summary>Swipes the hero toward an object until it is gone (taken).</summary>
		static void Wez(GameObject cel)
		{
			for (int i = 0; i < 40 && cel.activeSelf; i++)
			{
				Host.Swipe(Bohater.transform.position.x > cel.transform.position.x ? "left" : "right");
				Host.Run(0.2f);
			}
		}

		[Fact]
		public void B1_reaching_the_base_stops_the_car_and_the_hero_gets_out()
		{
			DoBazy();
			Assert.True(CarControler.instance.NewCarContSkr.Stop);
			Assert.False(PoolManager.Pools.ContainsKey("L"));
			Assert.Empty(LewelSpawn.instance.DomyZespanowane);
			Assert.Equal("Audio/Muzyka/Sound Tricks - Secret Agent", AudioManager.instance.MusicSource.clip.name);
			Assert.All(Master.instance.Preloadry, p => Assert.False(p.gameObject.activeSelf));
			Assert.False(LewelSpawn.instance.GodzilaSkr.gameObject.activeSelf);
			Assert.Equal(LewelSpawn.instance.BazaZespamowana, Baza.instance.transform);
			Assert.Equal(3, Baza.instance.WrogieWbazie.Count);
			Assert.True(Baza.instance.WrogieWbazie[2].GetComponent<Wrog>().Key);

			Host.Run(3f);
			Assert.False(Master.instance.JestemSamochodem);
			Assert.True(Master.instance.Bohater.activeSelf);
			Assert.Equal(Bohater.transform, Master.instance.Player);
			Assert.False(CarControler.instance.Kontener.gameObject.activeSelf);
			Assert.True(Master.instance.BazaBronUI.gameObject.activeSelf);
			Czekaj(() => Object.FindObjectOfType<Latanie>() != null, 8);
			Assert.False(Master.instance.UtitlesCarUi.gameObject.activeSelf);
			Assert.Empty(Host.Errors);

			// Level 89 from the menu on other draws: a blast splashes a base soldier while the hero is still in
			// the car. He dies as any splashed soldier does: off the base's list, and counted.
			RunMiastoTests.Start(89, scena: 0);
			Host.Run(1f);
			Random.seed = 5;
			Assert.True(Host.Click(Host.Named("BtnStart")));
			Czekaj(() => Baza.instance != null, 40);
			int zabici = StoreManager.instance.IlZabWrogow;
			Czekaj(() => Baza.instance.WrogieWbazie.Count > 0, 5);
			Wrog trafiony = PoolManager.Pools["Baza"].transform.GetComponentsInChildren<Wrog>(true).Single(w => w.zbity);
			Assert.False(Master.instance.Bohater.activeSelf);
			Assert.DoesNotContain(Baza.instance.WrogieWbazie, t => t == trafiony.transform);
			Assert.Equal(zabici + 1, StoreManager.instance.IlZabWrogow);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void B2_hero_on_foot_turns_fires_changes_weapons_throws_and_jumps()
		{
			DoBazy();
			Host.Run(3f);
			PlayerClass p = PlayerClass.instance;
			Host.Swipe("left"); Host.Run(0.2f);
			Assert.Equal(-1, p.kierunek);
			Assert.Equal(180f, p.Anim.transform.localEulerAngles.y, 1);
			Host.Swipe("right"); Host.Run(0.2f);
			Assert.Equal(1, p.kierunek);

			Czekaj(() => p.WidzizR, 5);
			Assert.True(p.Anim.GetBool("Fire"));
			Czekaj(() => Baza.instance.WrogieWbazie.Any(w => w.GetComponent<Wrog>().LifeTemp < 100), 3);
			GunControler gun = Bohater.GetComponentInChildren<GunControler>();
			Czekaj(() => gun.naladuj, 3); // a soldier in the detector
			Assert.False(gun.Celowniki[0].activeSelf);
			Host.Run(0.6f);
			Assert.True(Host.Click(Host.Named("ButonFire")));
			Assert.True(gun.naladuj);

			Czekaj(() => Object.FindObjectOfType<PickUp>() != null, 8);
			Wez(Object.FindObjectOfType<PickUp>().gameObject);
			Assert.Equal(1, Master.instance.WybranaBron);
			Assert.Equal(1, p.RodzajBroni);
			Assert.Equal(0, Baza.instance.iloscZespBonusow);
			Czekaj(() => Master.instance.Ammo[1] < 3, 5);
			Assert.Equal(Master.instance.Ammo[1].ToString(), Master.instance.AmmoLabel[1].text);
			Assert.NotNull(Object.FindObjectOfType<Uska>());
			Assert.True(Host.Click(Host.Named("btnZmianaBroni")));
			Assert.Equal(0, Master.instance.WybranaBron);

			Host.Click(Host.Named("HolderUtit_Baza"));
			Assert.NotNull(Object.FindObjectOfType<Granat_Ludek>());
			Assert.StartsWith("1,", PlayerPrefs.GetString("DetalicznyItems"));
			Host.Run(1.1f);
			Assert.Null(Object.FindObjectOfType<Granat_Ludek>());

			float y = Bohater.transform.position.y;
			Host.Swipe("up"); Host.Run(0.15f);
			Assert.False(p.grounded);
			Assert.True(Bohater.transform.position.y > y + 1);
			Czekaj(() => p.grounded, 4);
			Assert.Equal(y, Bohater.transform.position.y, 2);
			Host.Swipe("down"); Host.Run(0.1f);
			Assert.True(p.Anim.GetBool("hitJump"));
			Host.Run(0.3f);
			Assert.NotNull(Object.FindObjectOfType<wDolRozp>());
			Host.Run(0.5f);
			Assert.True(p.grounded);
			Assert.Equal(y, Bohater.transform.position.y, 2);

			// The second grenade is the first from pool "Baza" again, whose timer blew it up inside the
			// bounce window its landing opened: the window is closed on the new throw.
			Host.Click(Host.Named("HolderUtit_Baza"));
			FieldInfo okno = typeof(Granat_Ludek).GetField("Poczka", BindingFlags.NonPublic | BindingFlags.Instance);
			Assert.False((bool)okno.GetValue(Object.FindObjectOfType<Granat_Ludek>()));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void B3_base_enemies_hurt_the_hero_and_fall_to_his_shots()
		{
			// Level 0: the hero's grenade splashes the first soldier, who leaves the base's list, his
			// tutorial marker goes, and the kill counts.
			DoBazy();
			Wrog zolnierz = Baza.instance.WrogieWbazie[0].GetComponent<Wrog>();
			Transform znacznik = zolnierz.TutOpis;
			int zabici = StoreManager.instance.IlZabWrogow;
			Czekaj(() => Master.instance.Bohater.activeSelf && Bohater.transform.position.x > zolnierz.transform.position.x - 17, 10);
			Assert.True(Host.Click(Host.Named("HolderUtit_Baza")));
			Czekaj(() => !zolnierz.gameObject.activeSelf, 2);
			Assert.DoesNotContain(Baza.instance.WrogieWbazie, t => t == zolnierz.transform);
			Assert.False(znacznik.gameObject.activeSelf);
			Assert.Equal(zabici + 1, StoreManager.instance.IlZabWrogow);
			Assert.Empty(Host.Errors);

			DoBazy(9, 1, 6); // Bron1 at the top level the store sells
			Baza b = Baza.instance;
			EnemyBoss pajak = Object.FindObjectOfType<PajakBaza>().EnemySkr;
			Assert.True(b.MegaBoss);
			float zycie = Master.instance.Life;
			Czekaj(() => Master.instance.Life < zycie, 10);
			Assert.Equal(zycie - 0.25f, Master.instance.Life); // a soldier's bullet (KulaEn)
			Czekaj(() => b.IloscMegaBosow > 0, 12); // the hero has shot the key holder
			Assert.Equal(2, PlayerClass.instance.RodzajBroni);
			Assert.NotNull(Host.Named("PasekMegaBoss(Clone)"));
			EnemyBoss ufo = Object.FindObjectOfType<MegaBoss>().EnemyBossSkr;
			Master.instance.Life = 0.25f; // the next hit kills him
			Czekaj(() => Host.Named("Revieve(Clone)"), 20);
			Assert.True(Host.Click(Host.Named("Revieve(Clone)")));
			Czekaj(() => PlayerClass.instance != null && PlayerClass.instance.gameObject.activeInHierarchy, 3);
			Assert.Equal(b.PlaySpamPoz.position.x, Bohater.transform.position.x, 1);
			Assert.Equal(Lives.instance.LiveMax, Master.instance.Life);
			Czekaj(() => b.IloscMegaBosow == 0 && b.IleHelikopterkow == 0 && b.HeikopterkiNaScenie == 0, 60);
			Assert.False(ufo.gameObject.activeSelf); // its hull broke in the four stages KorpusBoss reads
			Assert.Equal(0f, ufo.Life);
			Czekaj(() => DrzwiWgore.instance.Odblokowane, 20); // the key has dropped onto the yard and he took it
			Czekaj(() => !pajak.gameObject.activeSelf, 30);
			Czekaj(() => b.DesantEnemy > 0, 30);
			Assert.Contains(Object.FindObjectsOfType<Wrog>(), w => w.Desantownik && w.Wwiezy);
			Assert.Single(Object.FindObjectsOfType<FlyFire>());
			Assert.Empty(Host.Errors);

			// Level 89 adds King Kong and the transporter: he fires, and the hero, firing with Bron2 (and revived
			// if he dies), shoots them down with the mega boss.
			DoBazy(89, 2, 6);
			b = Baza.instance;
			Czekaj(() => Object.FindObjectsOfType<KinkKong>().Any(k => k.GunFace.Concat(k.GubReka).Any(g => g.gameObject.activeSelf)), 30);
			Walcz(() => b.IloscMegaBosow == 0 && b.IleHelikopterkow == 0 && b.HeikopterkiNaScenie == 0, 120);
			Assert.Equal(1, StoreManager.instance.PokonGorril);
			Assert.Empty(Object.FindObjectsOfType<ZabijWszystko>()); // the transporter is gone
			Assert.Empty(Host.Errors);

			// The mech never comes with King Kong (LewelSpawn); level 99 holds it. It walks the yard on its IK
			// feet, and the hero, firing (and revived if it kills him), shoots its cabin down.
			DoBazy(99, 2, 6);
			Czekaj(() => Object.FindObjectOfType<MechBoss>() != null, 20);
			MechBoss mech = Object.FindObjectOfType<MechBoss>();
			IKFeet nogi = mech.GetComponent<IKFeet>();
			Czekaj(() => nogi.Graounded && !nogi.PustoL && !nogi.PustoR, 5);
			Walcz(() => !mech.gameObject.activeSelf, 60);
			Assert.True(mech.GetComponentInChildren<ZabijWszystko>(true).Zabity);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void B4_freed_prisoners_are_counted_and_drop_coins_the_hero_takes()
		{
			DoBazy();
			GameObject kratka = Host.Named("Kratka");
			Wiezien zCeli = Object.FindObjectOfType<Wiezien>();
			Assert.NotEqual(0f, zCeli.transform.localEulerAngles.z);
			Czekaj(() => StoreManager.instance.IleUratowLadies == 2, 8); // the hero walks through the cage and the cell
			Assert.False(kratka.activeSelf);
			Assert.True(zCeli.uwolniony);
			Assert.Equal(0f, zCeli.transform.localEulerAngles.z);
			Czekaj(() => !zCeli.gameObject.activeSelf, 4);
			int monety = Master.instance.Coins;
			Wez(Object.FindObjectOfType<MONETKA>().gameObject);
			Assert.Equal(monety + 20, Master.instance.Coins);
			Assert.Equal(2, StoreManager.instance.IleUratowLadies);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void B5_the_key_opens_the_door_up_and_the_lift_rides()
		{
			DoBazy(0, 1, 6);
			Host.Run(3f);
			DrzwiWgore d = DrzwiWgore.instance;
			Assert.False(d.kolider.enabled);
			Czekaj(() => d.Odblokowane, 12);
			Assert.True(d.SwiatloGreen.activeSelf);
			Assert.False(Object.FindObjectOfType<key>());
			Czekaj(() => d.jest, 5);
			Assert.True(PlayerClass.instance.Stop);
			Czekaj(() => !PlayerClass.instance.Stop, 2);
			Assert.Equal(d.cel.position.y, Bohater.transform.position.y, 1);
			Assert.Equal(1, PlayerClass.instance.kierunek);

			// Turned back, he walks into the lift; it takes him up to the tower, which he walks off.
			StartDrzwi lift = Object.FindObjectOfType<StartDrzwi>();
			Host.Swipe("left");
			Czekaj(() => Host.Named("btnZamknijTut3"), 3);
			Assert.True(Host.Click(Host.Named("btnZamknijTut3")));
			Assert.Equal(1, PlayerPrefs.GetInt("Tut3new"));
			Host.Run(1.5f);
			Assert.Equal(lift.celGora.position.y, Bohater.transform.position.y, 1);
			Assert.Equal(-1, PlayerClass.instance.kierunek);
			Assert.False(lift.Otwieram);
			Czekaj(() => Bohater.transform.position.y < 9, 15);
			Assert.Equal(d.cel.position.y, Bohater.transform.position.y, 1);
			Host.Swipe("left");
			Czekaj(() => lift.Otwieram, 15); // the second ride shows no tutorial
			Assert.False(Host.Named("btnZamknijTut3"));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void B6_the_diamond_takes_the_base_and_the_parachute_brings_the_next_level()
		{
			DoBazy(); // the starting kit
			EnemyBoss pajak = Object.FindObjectOfType<PajakBaza>().EnemySkr;
			Czekaj(() => Object.FindObjectOfType<FlyFire>() != null, 10);
			GameObject samolot = Object.FindObjectOfType<FlyFire>().gameObject;
			Czekaj(() => { Host.Click(Host.Named("ButonFire")); return Baza.instance.JestZdobyta; }, 100); // firing, the hero takes the key, goes up and reaches the diamond
			Assert.False(samolot.activeSelf); // he has shot the aircraft down
			Assert.All(Object.FindObjectsOfType<Latanie>(), l => Assert.True(l.Koniec));
			Assert.False(pajak.gameObject.activeSelf);
			Assert.True(StoreManager.instance.AchivZdobyte[1]);

			Czekaj(() => PlayerClass.instance.SpadochronObj.activeSelf, 5); // he walks on to the exit
			Assert.Equal(0, PlayerClass.instance.kierunek);
			GunControler gun = Bohater.GetComponentInChildren<GunControler>();
			Walcz(() => !Master.instance.Bohater.activeSelf, 3.2f); // still firing under the parachute
			Assert.False(Master.instance.Bohater.activeSelf);
			Assert.True(Master.instance.JestemSamochodem);
			Assert.True(CarControler.instance.Kontener.gameObject.activeSelf);
			Assert.Equal(1, Org.instance.LewelAchieved);
			Assert.True(PoolManager.Pools.ContainsKey("L"));
			int karty = Object.FindObjectsOfType<Transform>().Count(t => t.name == "KartaLewel(Clone)");
			Host.Run(1.1f);
			Assert.Equal(karty + 1, Object.FindObjectsOfType<Transform>().Count(t => t.name == "KartaLewel(Clone)"));
			Czekaj(() => LewelSpawn.instance.BazaZespamowana == null, 15);
			Assert.False(PoolManager.Pools.ContainsKey("Baza"));

			// At the next base he gets out again, and the reload his last shot in the air began ends.
			Czekaj(() => Master.instance.Bohater.activeSelf, 40);
			Czekaj(() => !gun.naladuj && gun.Celowniki[0].activeSelf, 1);
			Assert.Empty(Host.Errors);
		}
	}
}
