/*
 * Runs the game scene through the host and checks level generation, background switching and the
 * car's controls. Start seeds a save with tutorials and intro seen, a level, zeroed store arrays
 * and at most one single-use item, then loads a scene. Spawned lists the active pooled objects
 * whose names match a prefix. Tests step frames until a condition or a game-time limit, then
 * assert on the LewelSpawn, Master and CarControler singletons.
 */
using System.Linq;
using PathologicalGames;
using Play;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class RunMiastoTests
	{
		/// <summary>
		/// Opens the run (or the menu, scene 0, to start it from) at a level, tutorials and intro seen; single-use
		/// items as saved by the store; a saved flag (the doubler) on.
		/// </summary>
		internal static void Start(int lewel, int jednorazowy = -1, string flaga = "Tut1", int scena = 1)
		{
			Host.Reset();
			// The extra flag is set first, so the default "Tut1" is just set twice.
			PlayerPrefs.SetInt(flaga, 1);
			PlayerPrefs.SetInt("Tut1", 1);
			PlayerPrefs.SetInt("Tut2", 1);
			PlayerPrefs.SetInt("CzyGrPieRaz", 1);
			PlayerPrefs.SetInt("LewelAchieved", lewel);
			// A fresh int[40] joins to forty comma-separated zeros, so no item is upgraded,
			// unlocked, equipped or achieved.
			string zera = string.Join(",", new int[40]);
			foreach (string k in new[] { "UpgrateItems", "UnlockablesItems", "EquipItems", "AchivZdobyte" }) PlayerPrefs.SetString(k, zera);
			// The default -1 matches no index, so every entry is 0; for example, 1 sets entry 1,
			// which gives the run 100 nitro.
			PlayerPrefs.SetString("SingleUseIrems", string.Join(",", Enumerable.Range(0, 40).Select(i => i == jednorazowy ? 1 : 0)));
			Scenes.Register();
			Host.LoadScene(scena);
			Host.Frame();
		}

		static Transform[] Spawned(string pool, string name)
		{
			// Despawned objects stay under the pool, so inactive ones are filtered out; the name
			// prefix skips pool numbering.
			return PoolManager.Pools[pool].transform.Cast<Transform>().Where(t => t.gameObject.activeSelf && t.name.StartsWith(name)).ToArray();
		}

		[Fact]
		public void R1_level_generation_lays_roads_and_city_and_brings_the_base()
		{
			// Level 7 opens with roads: droga pieces with their spawn points, background pieces, parallax
			// rows; old segments are despawned, the distance counted, and the base is due at its distance.
			Start(7);
			LewelSpawn ls = LewelSpawn.instance;
			Assert.All(new[] { "L", "P", "UI", "Tlo" }, p => Assert.True(PoolManager.Pools.ContainsKey(p)));
			// Four segments are laid before the first second of play.
			Assert.Equal(4, ls.DomyZespanowane.Count);
			Host.Run(1);
			Home droga = ls.DomyZespanowane[0].GetComponent<Home>();
			Assert.True(droga.JestemDrogą);
			Assert.Contains(droga.Zespamowane, t => t.GetComponent<droga>() != null);
			Assert.NotEmpty(ls.MebleMiasto.SelectMany(m => Spawned("L", m.name)));
			ParalaksaMini tlo = Spawned("Tlo", "Miasto")[0].GetComponent<ParalaksaMini>();
			Assert.Contains(tlo, ls.TloBg);
			Assert.Contains(tlo.GetComponentInChildren<tk2dSprite>().color, Master.instance.ColorZestaw7);
			Assert.Equal(1, Master.instance.idWybraneTlo);
			Assert.True(Host.Named("Niebo1").activeSelf);
			while (!ls.spamujBaze && Time.time < 30) Host.Frame();
			Assert.Equal(101, Master.instance.Dystand);
			Assert.Equal("101", Master.instance.DystLabel.text);
			// Every remaining segment lies beyond x 100, so the first ones were despawned as the
			// car passed.
			Assert.True(ls.DomyZespanowane.Min(t => t.position.x) > 100);
			Assert.InRange(ls.DomyZespanowane.Count, 4, 5);
			Assert.True(Host.Named("ZiemiaTlo0").transform.position.x > 100);
			Assert.True(Host.Named("PlanDalszy0").transform.localPosition.x > 68);
			Assert.Empty(Host.Errors);

			// Level 6 (the base put off), on draws that bring a building new from its pool: buildings with floors,
			// windows, roofs, furniture, enemies on a floor, the TrigerSpamer, and a gap whose filler of its length spawns.
			Start(6);
			// A fixed seed makes the building draws repeatable, and moving the base to 1000 keeps
			// buildings coming.
			Random.seed = 11;
			ls = LewelSpawn.instance;
			ls.odlegloscDoBazy = 1000;
			Host.Run(1);
			Home dom = ls.DomyZespanowane.Select(t => t.GetComponent<Home>()).First(h => !h.Przerwa);
			Assert.Contains(dom.Zespamowane, t => t.GetComponent<pietro>() != null);
			Assert.Contains(dom.Zespamowane, t => t.name.StartsWith("Okno"));
			Dach dach = dom.Zespamowane.Select(t => t.GetComponent<Dach>()).Single(d => d != null);
			Assert.Contains(dach.KontKomin, k => k.position == dach.Kominki.position);
			bool przerwa = false;
			// The loop waits until a gap filler has appeared and an enemy is active, capped at 60
			// s; each filler's name carries its gap's length.
			while ((!przerwa || Spawned("L", "Wrog").Length == 0) && Time.time < 60)
			{
				Host.Frame();
				foreach (MiedzyDomami m in Object.FindObjectsOfType<MiedzyDomami>())
				{
					Assert.Equal("Przerwa" + m.HomeSkr.DlugoscPrzerwy, m.name);
					przerwa = true;
				}
			}
			Assert.True(przerwa);
			Assert.NotEmpty(Spawned("L", "Mebel"));
			Assert.Contains(Spawned("L", "Wrog"), w => ls.DomyZespanowane.Any(h => h.GetComponent<Home>().Zespamowane.Contains(w)));
			// The car sets a building's TrigerSpamer off, which sends a soldier to the building's far end.
			TrigerSpamer ts = null;
			// It waits for the newest building that has a TrigerSpamer, then until the trigger
			// deactivates, which marks it as fired.
			while (ts == null && Time.time < 90)
			{
				Host.Frame();
				ts = ls.DomyZespanowane.Select(t => t.GetComponentInChildren<TrigerSpamer>()).LastOrDefault(t => t != null);
			}
			while (ts.gameObject.activeSelf && Time.time < 90) Host.Frame();
			Assert.Contains(ts.SkrHome.Zespamowane, t => t.name.StartsWith("Wrog") && t.position == ts.Target.position);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void R1_off_road_stretch_switches_to_its_background()
		{
			Start(40);
			// Zero city and road lengths make the off-road stretch come up soon at level 40.
			LewelSpawn.instance.D_miasta = 0;
			LewelSpawn.instance.D_drogi = 0;
			while (!LewelSpawn.instance.DomyZespanowane.Last().name.StartsWith("Bezdroza") && Time.time < 20) Host.Frame();
			Host.Run(0.5f);
			Assert.Equal(3, Master.instance.idTloLewelu);
			Assert.Equal(3, Master.instance.idWybraneTlo);
			Assert.True(Host.Named("Niebo3").activeSelf);
			Assert.Null(Host.Named("Niebo1"));
			// The off-road stretch uses background 3 for sky, id and camera colour, and the sky
			// from background 1 is removed.
			Assert.Equal(Master.instance.KoloryTlaKam[3], Master.instance.Kamera.backgroundColor);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void R2_car_drives_jumps_pounds_brakes_and_the_camera_follows()
		{
			Start(0);
			Host.Run(1);
			CarControler car = CarControler.instance;
			Camera kam = Master.instance.Kamera;
			Assert.Same(car.trans, Master.instance.Player);
			Assert.Same(car.trans, CameraT.instance.Target);
			Assert.InRange(car.trans.position.x, 8, 10);
			// At level 0 the car settles near x 9 at speed 10.
			Assert.Equal(10, car.Rig.velocity.x, 1);
			System.Action wWidoku = () =>
			{
				Vector3 w = kam.WorldToViewportPoint(car.trans.position);
				// The check passes only while the car lies strictly inside the viewport on both
				// axes.
				Assert.True(w.x > 0 && w.x < 1 && w.y > 0 && w.y < 1, "car at viewport " + w);
			};
			wWidoku();
			Assert.InRange((car.trans.position - car.InCar.position).magnitude, 0, 0.3f);

			Host.Swipe("up");
			Host.Run(0.5f);
			Assert.True(car.trans.position.y > 5);
			// A jump lifts the car above y 5, and the camera zooms out past size 6.
			Assert.True(kam.orthographicSize > 6);
			Host.Run(1.5f);
			Assert.True(car.NewCarContSkr.graunded);

			Host.Swipe("down");
			Host.Run(0.2f);
			Assert.Single(Spawned("P", "wDol"));
			// Its blast goes back to the pool when it has grown: the next pound reuses it.
			Host.Run(1);
			Host.Swipe("down");
			Host.Run(0.2f);
			// The 001 suffix shows the same pooled blast instance being reused.
			Assert.Equal("wDol001", Spawned("P", "wDol").Single().name);

			Host.Swipe("right");
			Host.Run(0.2f);
			Assert.Equal(0, Master.instance.Nitro);
			// With no nitro bought, a right swipe leaves the top speed at 10.
			Assert.Equal(10, car.CArControl2dSkr.MaxSpeed);

			Host.Swipe("left");
			Host.Run(0.35f);
			// Braking drops the speed below 5 within 0.35 s, and it is back to 10 a second later.
			Assert.True(car.Rig.velocity.x < 5);
			Host.Run(1);
			Assert.Equal(10, car.Rig.velocity.x, 1);
			wWidoku();

			Host.Key(KeyCode.A);
			Host.Run(1);
			// A zooms the camera out past size 14, and W brings it back under 10.
			Assert.True(kam.orthographicSize > 14);
			Host.Key(KeyCode.W);
			Host.Run(1.5f);
			Assert.True(kam.orthographicSize < 10);
			// (The camera shakes under the monster's steps: R4's chase.)

			Host.Key(KeyCode.E);
			Host.Frame();
			// E slows game time to 0.75.
			Assert.Equal(0.75f, Time.timeScale);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void R2_nitro_drains_while_swiped_right()
		{
			Start(0, 1);
			Host.Run(1);
			CarControler car = CarControler.instance;
			Assert.Equal(100, Master.instance.Nitro);
			Host.Swipe("right");
			Host.Frame(); Host.Frame();
			// Item 1 gives 100 nitro; two frames after the swipe the top speed is 16.
			Assert.Equal(16, car.CArControl2dSkr.MaxSpeed);
			Host.Run(0.5f);
			Assert.InRange(Master.instance.Nitro, 99, 99.9f);
			// Half a second later the drain is under one unit and the top speed is back to 10.
			Assert.Equal(10, car.CArControl2dSkr.MaxSpeed);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void R2_jet_car_climbs_while_touched()
		{
			Start(0, 4);
			Host.Run(4);
			CarControler car = CarControler.instance;
			Odrzutowiec jet = car.GetComponent<Odrzutowiec>();
			Assert.Equal(4, LewelSpawn.instance.WybranyCarPlayer);
			Assert.True(car.NewCarContSkr.Odrzutowiec);
			Assert.False(car.CArControl2dSkr.FrontWheelObj.gameObject.activeSelf);
			// Item 4 selects the jet car and is used up, so the saved list starts with five zeros
			// again.
			Assert.Equal("0,0,0,0,0", PlayerPrefs.GetString("SingleUseIrems").Substring(0, 9));
			Assert.True(jet.Stop);
			float y = car.trans.position.y;
			Host.Hold(new Vector2(Screen.width * 0.75f, Screen.height / 2f), 30);
			Host.Run(0.5f);
			Assert.True(jet.Dotyk);
			// Holding on the right half of the screen sets Dotyk and lifts the car more than 4
			// units.
			Assert.True(car.trans.position.y > y + 4);
			Host.Run(3);
			Assert.False(jet.Dotyk);
			Assert.True(car.Rig.velocity.y < 0);
			// After 3 s the touch has ended, the jet is falling, and the car has gone past x 30.
			Assert.True(car.trans.position.x > 30);
			Assert.Empty(Host.Errors);
		}
	}
}
