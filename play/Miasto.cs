// The start's city for scene 1: the segment prefabs LewelSpawn lays (Home buildings, the gap with its
// MiedzyDomami fillers, droga roads), the floors, roofs, walls, windows, furniture and background pieces
// they spawn by Resources path or reference, the enemies, and the background plans behind the run.
using System.Collections.Generic;
using UnityEngine;
using static Play.Budowa;

namespace Play
{
	public static class Miasto
	{
		public const float Dlugosc = 20;

		public static void Build(LewelSpawn ls)
		{
			Resource("Miasto/Pietro", g => Pietro(g, 2));
			Resource("Miasto/Dach0", g => Dach(g, 1));
			Resource("Miasto/Dach1", g => Dach(g, 2));
			Resource("Miasto/Sciana", g => g.AddComponent<SpriteRenderer>());
			Resource("Tlo/Miasto0", Paralaksa);
			Resource("Tlo/Miasto1", Paralaksa);
			Transform podwojne = Prefab("PietroPodwojne", g => Pietro(g, 2));
			Transform rest = Prefab("PietroRest", g =>
			{
				Pietro(g, 1);
				DaszekRest d = g.AddComponent<DaszekRest>();
				d.Kolory = new[] { Color.red, Color.green, Color.yellow };
				d.Daszki = new[] { Obj<tk2dSprite>("Daszek0", g.transform, 4, 2.5f), Obj<tk2dSprite>("Daszek1", g.transform, 14, 2.5f) };
			});
			ls.Meble = new[] { Mebel("Mebel0"), Mebel("Mebel1"), Mebel("Mebel2") };
			ls.MebleMiasto = new[] { Mebel("Lawka"), RunPrzeszkody.Latarnia, RunPrzeszkody.Paczka, RunPrzeszkody.PaczkaNagroda, RunPrzeszkody.Beczka };
			ls.Ufos = new[] { "Ufo0", "Ufo1" };
			// Road pieces: soldiers, street furniture, traffic (droga draws it from CarScigacze) and a mower, a
			// saucer above (soldiers below level 6) and the spider mech (above 50); or a truck, a combine and the
			// dragon (above 120).
			Resource("Droga/Jezdnia0", g =>
			{
				droga d = Droga(g, new[] { 12f }, new[] { 8f, 14f });
				d.ScigaczSpawner = Punkt(g, "ScigaczSpawner", 17, 0);
				d.KosiarkaSpamer = Punkt(g, "KosiarkaSpamer", 11.5f, 0);
				d.SpamerUfo = Punkt(g, "SpamerUfo", 6, 3.5f);
				d.RoboSpawner = Punkt(g, "RoboSpawner", 10, 0.5f);
			});
			Resource("Droga/Jezdnia1", g =>
			{
				droga d = Droga(g, new float[0], new[] { 16f, 19f });
				d.SpamerTruck = Punkt(g, "SpamerTruck", 11, 0);
				d.KombainSpamer = Punkt(g, "KombainSpamer", 13.5f, 0);
				d.SmokSp = Punkt(g, "SmokSp", 17, 0.5f);
			});

			ls.DomyPref = new List<Transform>();
			for (int i = 0; i < 3; i++)
				ls.DomyPref.Add(Dom("Dom" + i, RunPrzeszkody.Okna, i > 0 ? podwojne : null, i > 0 ? rest : null, i == 2, ls.Wrogowie[0]));
			ls.DomyPref.Add(Przerwa("Dom3", ls));
			ls.DrogaPref = new List<Transform> { DrogaSeg("Droga0"), DrogaSeg("Droga1"), DrogaSeg("Droga2") };
			ls.DrogaBezd = new List<Transform>();
			// Off-road stretches: one has spikes across the road, another a rocket trap.
			for (int i = 0; i < 6; i++) ls.DrogaBezd.Add(DrogaSeg("Bezdroza" + i, i == 1 ? Kolczatka : i == 2 ? RunPrzeszkody.Rakieta : null));
			ls.CosPref = new List<Transform> { DrogaSeg("Cos0") };
			Tlo(ls);
		}

		/// <summary>A segment: its ground, and the Begin/Srodek/Center/Koniec points LewelSpawn chains.</summary>
		static Home Segment(GameObject g, float ziemia = Dlugosc)
		{
			Home h = g.AddComponent<Home>();
			h.Begin = Obj("Begin", g.transform).transform;
			h.Srodek = Obj("Srodek", g.transform, Dlugosc / 2).transform;
			h.Center = Obj("Center", g.transform, Dlugosc / 2).transform;
			h.Koniec = Obj("Koniec", g.transform, Dlugosc).transform;
			Grunt(g, ziemia, 1);
			// The same strip on the terrain layer, which the air strike's rockets burst on.
			Grunt(g, ziemia, 1, "Teren", RunPrzeszkody.Teren).isTrigger = true;
			return h;
		}

		/// <summary>A solid strip the car stands on: the ground layer, its top at the object's y.</summary>
		internal static BoxCollider2D Grunt(GameObject g, float dlugosc, float grubosc, string name = "Ziemia", int warstwa = Run.Ziemia)
		{
			GameObject ziemia = Obj(name, g.transform);
			ziemia.layer = warstwa;
			BoxCollider2D b = ziemia.AddComponent<BoxCollider2D>();
			b.size = new Vector2(dlugosc, grubosc);
			b.offset = new Vector2(dlugosc / 2, -grubosc / 2);
			return b;
		}

		/// <summary>A building: floors from PietroStr (single, double or restaurant), walls, windows, a roof, furniture and enemies.</summary>
		static Transform Dom(string name, Transform[] okna, Transform podwojne, Transform rest, bool restauracja, Transform wrog)
		{
			return Prefab(name, g =>
			{
				Home h = Segment(g);
				h.PietroStr = new[] { "Miasto/Pietro" };
				h.DachStr = new[] { "Miasto/Dach0", "Miasto/Dach1" };
				h.Sciana = new[] { "Miasto/Sciana" };
				h.CzyOkna = okna;
				h.WysokoscPietra = 3;
				if (podwojne != null) { h.PodwojnePietr0 = new[] { podwojne }; h.PietrRest = new[] { rest }; }
				h.Restauracja = restauracja;
				// On the ground floor, a trigger that sends a soldier to the building's far end when the car comes in.
				TrigerSpamer t = Obj<TrigerSpamer>("TrigerSpamer", g.transform, 2, 1);
				t.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
				t.Target = Obj("Target", g.transform, 18, 0.5f).transform;
				t.ToCoSpamowac = new[] { wrog };
				t.SkrHome = h;
				h.TrigerSpamery = new[] { t.transform };
			});
		}

		/// <summary>The gap between buildings: LewelSpawn stretches it to 10..50 and Home wakes the filler of that length.</summary>
		static Transform Przerwa(string name, LewelSpawn ls)
		{
			return Prefab(name, g =>
			{
				Home h = Segment(g, 50);
				h.Przerwa = true;
				h.TloBgStr = new[] { "Tlo/Miasto0", "Tlo/Miasto1" };
				h.MiedzyPrzerwami10 = new[] { Miedzy(h, 10, ls) };
				h.MiedzyPrzerwami20 = new[] { Miedzy(h, 20, ls) };
				h.MiedzyPrzerwami30 = new[] { Miedzy(h, 30, ls) };
				h.MiedzyPrzerwami50 = new[] { Miedzy(h, 50, ls) };
			});
		}

		/// <summary>
		/// A gap filler: a soldier point, street furniture at both ends, a traffic car from 20 on and a truck
		/// from 30 on, spread over its length.
		/// </summary>
		static Transform Miedzy(Home h, int dlugosc, LewelSpawn ls)
		{
			MiedzyDomami m = Obj<MiedzyDomami>("Przerwa" + dlugosc, h.transform);
			m.HomeSkr = h;
			m.WrogSpamer = new[] { Obj("WrogSpamer", m.transform, dlugosc / 2f, 0.5f).transform };
			m.SpamMebleM = new[] { Obj("SpamMebleM0", m.transform, 3, 0).transform, Obj("SpamMebleM1", m.transform, dlugosc - 3, 0).transform };
			m.Cars = new[] { ls.CarScigacze[0] };
			if (dlugosc >= 20) m.SpamerCar = new[] { Obj("SpamerCar", m.transform, dlugosc / 2f + 5, 0).transform };
			if (dlugosc >= 30) m.SpamerTruck = new[] { Obj("SpamerTruck", m.transform, dlugosc / 2f - 6, 0).transform };
			// A saucer over the middle from 30 on (below level 60 from Ufos), a chaser near the end of the longest.
			m.Ufos = new[] { Resources.Load<Transform>("Ufo0") };
			if (dlugosc >= 30) m.SpamerUfo = Punkt(m.gameObject, "SpamerUfo", dlugosc / 2f, 3.5f);
			if (dlugosc >= 50) m.SpamerScigacz = Punkt(m.gameObject, "SpamerScigacz", dlugosc - 8, 0);
			return m.transform;
		}

		/// <summary>A road segment: Home lays one of the droga pieces; it brings its background piece and its own parts.</summary>
		static Transform DrogaSeg(string name, System.Action<Transform> czesc = null)
		{
			return Prefab(name, g =>
			{
				Home h = Segment(g);
				h.Rodzaje = 1;
				h.JestemDrogą = true;
				h.PietroStr = new[] { "Droga/Jezdnia0", "Droga/Jezdnia1" };
				h.TloBgStr = new[] { "Tlo/Miasto0", "Tlo/Miasto1" };
				if (czesc != null) czesc(g.transform);
			});
		}

		/// <summary>Spikes across the road, a trigger that costs the player a point of life a second (Kolce puts it back on each spawn).</summary>
		static void Kolczatka(Transform odcinek)
		{
			Kolce k = Obj<Kolce>("Kolce", odcinek, 15, 0);
			k.TrigerKol = Obj("KolTriger", k.transform);
			k.TrigerKol.AddComponent<BoxCollider2D>().isTrigger = true;
			k.TrigerKol.AddComponent<KolTriger>().KolceSkr = k;
		}

		static Transform[] Punkt(GameObject g, string name, float x, float y)
		{
			return new[] { Obj(name, g.transform, x, y).transform };
		}

		/// <summary>A droga piece: its soldier and street furniture spawn points.</summary>
		static droga Droga(GameObject g, float[] wrogowie, float[] meble)
		{
			droga d = g.AddComponent<droga>();
			d.WrogSpamer = new Transform[wrogowie.Length];
			for (int i = 0; i < wrogowie.Length; i++) d.WrogSpamer[i] = Obj("WrogSpamer" + i, g.transform, wrogowie[i], 0.5f).transform;
			d.SpamMebleM = new Transform[meble.Length];
			for (int i = 0; i < meble.Length; i++) d.SpamMebleM[i] = Obj("SpamMebleM" + i, g.transform, meble[i], 0).transform;
			return d;
		}

		/// <summary>A floor (or roof): a solid slab on the ground layer with its enemy points and a saucer's point above.</summary>
		static void Pietro(GameObject g, int punkty)
		{
			pietro p = g.AddComponent<pietro>();
			p.WrogSpam = new Transform[punkty];
			for (int i = 0; i < punkty; i++) p.WrogSpam[i] = Obj("WrogSpam" + i, g.transform, 6 + 8 * i, 0.5f).transform;
			p.UfoSpam = Punkt(g, "UfoSpam", 10, 2.5f);
			Grunt(g, Dlugosc, 0.3f);
		}

		/// <summary>A roof: a floor whose chimney takes one of its slots each time it is spawned.</summary>
		static void Dach(GameObject g, int punkty)
		{
			Pietro(g, punkty);
			Dach d = g.AddComponent<Dach>();
			d.KontKomin = new[] { Obj("Komin0", g.transform, 3, 1).transform, Obj("Komin1", g.transform, 10, 1).transform, Obj("Komin2", g.transform, 17, 1).transform };
			d.Kominki = Obj("Kominki", g.transform, 3, 1).transform;
		}

		/// <summary>Furniture: Meble puts its loose parts (each with a body) back in place on every spawn.</summary>
		static Transform Mebel(string name)
		{
			return Prefab(name, g =>
			{
				g.AddComponent<Meble>();
				foreach (GameObject c in new[] { Obj("Czesc0", g.transform, 0, 0.5f), Obj("Czesc1", g.transform, 0.6f, 0.3f) })
				{
					c.AddComponent<Rigidbody2D>();
					c.AddComponent<BoxCollider2D>().size = new Vector2(0.6f, 0.6f);
				}
			});
		}

		/// <summary>A background piece in pool "Tlo": ParalaksaMini moves it slower than the camera; bg tints its sprites.</summary>
		static void Paralaksa(GameObject g)
		{
			g.AddComponent<ParalaksaMini>().liczba = 4;
			g.AddComponent<bg>();
			foreach (string s in new[] { "a", "b", "c" }) Obj<tk2dSprite>(s, g.transform);
		}

		/// <summary>
		/// The background behind the run: the colour sets bg draws from, a far plan following the camera
		/// at half its speed and a ground strip, both rows of pieces that PoolTlo moves ahead, and clouds.
		/// </summary>
		static void Tlo(LewelSpawn ls)
		{
			Color[] zestaw = { new Color(0.8f, 0.5f, 0.4f), new Color(0.5f, 0.6f, 0.8f), new Color(0.6f, 0.7f, 0.5f) };
			Master m = ls.skrMaster;
			m.ColorZestaw0 = m.ColorZestaw1 = m.ColorZestaw2 = m.ColorZestaw3 = zestaw;
			m.ColorZestaw4 = m.ColorZestaw5 = m.ColorZestaw6 = m.ColorZestaw7 = m.MeksykKolory = zestaw;
			Transform cam = ls.WorldCam.transform.root;

			PlanParalaksa plan = Obj<PlanParalaksa>("PlanParalaksa", null, 0, 4);
			plan.liczba = 2;
			plan.target = cam;
			plan.Cel = Obj("Cel", plan.transform, 34, 0).transform;
			plan.PoolTloSkr = Rzad("PlanDalszy", plan.transform, 0);

			poolingZiemia z = Obj<poolingZiemia>("poolingZiemia", cam);
			z.cel = Obj("CelZiemi", null, 34, 0).transform;
			z.PoolTloSkr = Rzad("ZiemiaTlo", null, -1);

			for (int i = 0; i < 2; i++) Obj<chmurki>("Chmurka" + i, cam, -6 + 10 * i, 4).speed = -0.5f;
		}

		/// <summary>A row of three background pieces, 34 wide, under a PoolTlo.</summary>
		static PoolTlo Rzad(string name, Transform parent, float y)
		{
			PoolTlo p = Obj<PoolTlo>(name, parent, 0, y);
			for (int i = 0; i < 3; i++) Obj<SpriteRenderer>(name + i, p.transform, 34 * i, 0);
			return p;
		}

		/// <summary>A soldier of the road or the base: Wrog with its eyes, gun, bullet and body, and its attack clip's shot.</summary>
		public static Transform Wrog(string name, System.Action<Wrog> dalej = null)
		{
			return Prefab(name, g =>
			{
				Wrog w = g.AddComponent<Wrog>();
				g.AddComponent<Rigidbody2D>().isKinematic = true;
				g.AddComponent<BoxCollider2D>();
				g.AddComponent<AudioSource>();
				w.Anim = g.AddComponent<Animator>();
				w.BoxCol = Obj<BoxCollider2D>("BoxCol", g.transform);
				w.OczkaKont = Obj("OczkaKont", g.transform, 0, 0.5f).transform;
				w.Oczka = new[] { Obj("OczkoL", w.OczkaKont), Obj("OczkoR", w.OczkaKont) };
				w.MaskaWidzi = 1 << Run.Gracz;
				w.Lufa = Obj("Lufa", g.transform, -0.5f, 0.3f).transform;
				w.impaktHiter = Off(Obj("impaktHiter", g.transform));
				w.Gun1_FireSprit = Off(Obj("Gun1_FireSprit", w.Lufa));
				w.KrewKont = Obj("KrewKont", g.transform).transform;
				w.Kula = Prefab("KulaEn");
				Bazy.Klip(g, "Atakuj", 0, true, "SpamujKule");
				if (dalej != null) dalej(w);
			});
		}
	}
}
