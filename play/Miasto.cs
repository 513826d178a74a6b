// The start's city for scene 1: the segment prefabs LewelSpawn lays (Home buildings, gaps, droga roads),
// the floors, roofs, windows and furniture they spawn by Resources path or reference, and the enemies.
using System.Collections.Generic;
using UnityEngine;
using static Play.Budowa;

namespace Play
{
	public static class Miasto
	{
		public const float Dlugosc = 20;
		/// <summary>Spikes: a trigger that costs the player a point of life a second.</summary>
		public static Transform Kolce;

		public static void Build(LewelSpawn ls)
		{
			Resource("Miasto/Pietro", g => Pietro(g, 2));
			Resource("Miasto/Dach", g => Pietro(g, 1));
			Resource("Droga/Droga", g => g.AddComponent<droga>());
			Transform[] okna = { Prefab("Okno0"), Prefab("Okno1") };

			ls.DomyPref = new List<Transform>();
			for (int i = 0; i < 4; i++) ls.DomyPref.Add(Dom("Dom" + i, okna, i == 3));
			ls.DrogaPref = new List<Transform> { Droga("Droga0"), Droga("Droga1"), Droga("Droga2") };
			ls.DrogaBezd = new List<Transform>();
			for (int i = 0; i < 6; i++) ls.DrogaBezd.Add(Droga("Bezdroza" + i));
			ls.CosPref = new List<Transform> { Droga("Cos0") };
			ls.Meble = new[] { Prefab("Mebel0"), Prefab("Mebel1"), Prefab("Mebel2") };
			ls.MebleMiasto = ls.Meble;
			Transform wrog = Wrog("Wrog");
			ls.Wrogowie = new[] { wrog, wrog, wrog, wrog, wrog, wrog };
			ls.WrogoiweBaza = new[] { wrog };
			ls.Ufos = new[] { "Ufo0", "Ufo1" };
			Kolce = Prefab("Kolce", g =>
			{
				Kolce k = g.AddComponent<Kolce>();
				k.TrigerKol = Obj("KolTriger", g.transform);
				k.TrigerKol.AddComponent<BoxCollider2D>().isTrigger = true;
				k.TrigerKol.AddComponent<KolTriger>().KolceSkr = k;
			});
		}

		/// <summary>A segment: its ground, and the Begin/Srodek/Center/Koniec points LewelSpawn chains.</summary>
		static Home Segment(GameObject g)
		{
			Home h = g.AddComponent<Home>();
			h.Begin = Obj("Begin", g.transform).transform;
			h.Srodek = Obj("Srodek", g.transform, Dlugosc / 2).transform;
			h.Center = Obj("Center", g.transform, Dlugosc / 2).transform;
			h.Koniec = Obj("Koniec", g.transform, Dlugosc).transform;
			GameObject ziemia = Obj("Ziemia", g.transform);
			ziemia.layer = Run.Ziemia;
			BoxCollider2D b = ziemia.AddComponent<BoxCollider2D>();
			b.size = new Vector2(Dlugosc, 1);
			b.offset = new Vector2(Dlugosc / 2, -0.5f);
			return h;
		}

		static Transform Dom(string name, Transform[] okna, bool przerwa)
		{
			return Prefab(name, g =>
			{
				Home h = Segment(g);
				h.PietroStr = new[] { "Miasto/Pietro" };
				h.DachStr = new[] { "Miasto/Dach" };
				h.CzyOkna = okna;
				h.WysokoscPietra = 3;
				h.Przerwa = przerwa;
				if (przerwa)
				{
					h.MiedzyPrzerwami10 = new[] { Obj("Przerwa10", g.transform).transform };
					h.MiedzyPrzerwami20 = new[] { Obj("Przerwa20", g.transform).transform };
					h.MiedzyPrzerwami30 = new[] { Obj("Przerwa30", g.transform).transform };
					h.MiedzyPrzerwami50 = new[] { Obj("Przerwa50", g.transform).transform };
				}
			});
		}

		static Transform Droga(string name)
		{
			return Prefab(name, g =>
			{
				Home h = Segment(g);
				h.Rodzaje = 1;
				h.JestemDrogą = true;
				h.PietroStr = new[] { "Droga/Droga" };
			});
		}

		static void Pietro(GameObject g, int punkty)
		{
			pietro p = g.AddComponent<pietro>();
			p.WrogSpam = new Transform[punkty];
			for (int i = 0; i < punkty; i++) p.WrogSpam[i] = Obj("WrogSpam" + i, g.transform, 6 + 8 * i, 0.5f).transform;
			BoxCollider2D b = g.AddComponent<BoxCollider2D>();
			b.size = new Vector2(Dlugosc, 0.3f);
			b.offset = new Vector2(Dlugosc / 2, 0);
		}

		/// <summary>A road soldier: Wrog with its eyes, gun, bullet and body.</summary>
		public static Transform Wrog(string name)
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
			});
		}
	}
}
