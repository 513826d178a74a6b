// The start's road obstacles for scene 1: what the car smashes (props, glass, crates, traffic cars, trucks,
// trailers), the road enemies with their bullets and rockets, the effects, coins and pop-ups they spawn,
// the power-ups and the tutorial markers, built from the game's own components (art is left out).
using UnityEngine;
using static Play.Budowa;

namespace Play
{
	public static class RunPrzeszkody
	{
		/// <summary>Layers the scripts read: blasts 9, bricks 17, coins 18, hitters 20, props 21, soldiers 22, glass 23, terrain 28.</summary>
		public const int Wybuch = 9, Hiter = 20, Rzeczy = 21, Szklo = 23, Teren = 28;
		/// <summary>Pieces the segments place: crates, a barrel, a street lamp in parts, a truck.</summary>
		public static Transform Paczka, PaczkaNagroda, Beczka, Latarnia, Ciezarowka;
		/// <summary>The window fronts Home puts on each floor (CzyOkna): glass where the car drives in, windows above.</summary>
		public static Transform[] Okna;
		/// <summary>The enemies' bullet (KulaEn): its look, speed and damage follow LewelSpawn.RodzajAmmo.</summary>
		public static Transform Kula;

		public static void Build(Master m, LewelSpawn ls)
		{
			Efekty(m);
			m.Bonus1 = Prefab("Bonus1", g =>
			{
				Bonus_1 b = g.AddComponent<Bonus_1>();
				b.trans = g.transform;
				b.Aim = g.AddComponent<Animation>();
				b.Miejsca = Objs("Miejsce", g.transform, 3);
				b.liczba0 = Objs("Cyfra", b.Miejsca[0].transform, 10);
				b.liczba1 = Objs("Cyfra", b.Miejsca[1].transform, 10);
				b.liczba2 = Objs("Cyfra", b.Miejsca[2].transform, 10);
				b.SpritCoin = Obj("SpritCoin", g.transform).transform;
				b.Coin = m.CoinParticle.GetComponent<CoinParticle>().Coin;
				Klip.Animacji(b.Aim, 0.4f, "SpamujMonetke");
				Klip.Animacji(b.Aim, 1f, "Koniec");
			});
			Kula = Prefab("KulaEn", g =>
			{
				KulaEn k = g.AddComponent<KulaEn>();
				k.Rig = g.AddComponent<Rigidbody2D>();
				k.Rig.gravityScale = 0;
				g.AddComponent<CircleCollider2D>().isTrigger = true;
				k.Naboje = Objs("Naboj", g.transform, 3);
				k.Ricoshet = Clip("Ricoshet");
			});
			Samochody(m, ls);
			m.AirStike = Prefab("AirStrike", g =>
			{
				g.AddComponent<AudioSource>();
				g.AddComponent<AirStrike>().Spamery = new[] { Obj("Spamer0", g.transform, -2, 0).transform, Obj("Spamer1", g.transform, 0, 0).transform, Obj("Spamer2", g.transform, 2, 0).transform };
				for (int i = 0; i < 3; i++) g.transform.GetChild(i).localEulerAngles = new Vector3(0, 0, -70 - 20 * i);
			});
			m.StikeRocket = Prefab("StrikeRocket", g =>
			{
				StrikeRocket r = g.AddComponent<StrikeRocket>();
				g.AddComponent<Rigidbody2D>();
				g.AddComponent<CircleCollider2D>().isTrigger = true;
				r.trail = g.AddComponent<TrailRenderer>();
				r.Spritee = Obj("Sprite", g.transform);
			});
			Button<btnPowerUpowy>("btnPowerUpowy", m.UtitlesCarUi).PowerUpy = new[] { "Nitro" };
			ls.BazaTut = new Transform[3];
			for (int i = 0; i < 3; i++) ls.BazaTut[i] = Prefab("BazaTut" + i, g => g.AddComponent<UIBazaTut>().Kont = Obj("Kont", g.transform).transform);
			Wrogowie(m, ls);
			Godzilla(ls.GodzilaSkr);
		}

		static Transform Efekt(string name, string pula = "P", float czas = 2)
		{
			return Prefab(name, g =>
			{
				g.AddComponent<ParticleSystem>();
				DespawnujPoCzasie d = g.AddComponent<DespawnujPoCzasie>();
				d.NazwaPolli = pula;
				d.Czas = czas;
			});
		}

		/// <summary>Blasts, debris, shards, blood and coin effects Master spawns; the car's smashers; the street props.</summary>
		static void Efekty(Master m)
		{
			m.PartikleBomba = Efekt("PartikleBomba");
			m.PartikleBigKrew = Efekt("PartikleBigKrew");
			m.SkrawiPArtikle = Efekt("SkrawkiPartikle");
			m.PartikleOdlamki = Prefab("PartikleOdlamki", g =>
			{
				PartikleSkrawki p = g.AddComponent<PartikleSkrawki>();
				p.partKam = g.AddComponent<ParticleSystem>();
				p.partDym = Obj<ParticleSystem>("Dym", g.transform);
				g.AddComponent<DespawnujPoCzasie>().Czas = 2;
			});
			m.Bomba = Prefab("Bomba", g =>
			{
				g.layer = Wybuch;
				Bomba b = g.AddComponent<Bomba>();
				b.StartSize = 0.2f; b.EndSize = 4; b.timee = 0.4f;
				g.AddComponent<Rigidbody2D>().isKinematic = true;
				g.AddComponent<CircleCollider2D>().isTrigger = true;
				g.AddComponent<SpriteRenderer>();
				b.jesliWidSkr = g.AddComponent<JesliWidoczny>();
			});
			// Debris: its drag stands for the ground's friction, which the stand-in has not, so it stops where it falls.
			m.Skrawki = new Transform[4];
			for (int i = 0; i < 4; i++) m.Skrawki[i] = Prefab("Skrawek" + i, g => { g.AddComponent<Rigidbody2D>().drag = 2; g.AddComponent<BoxCollider2D>(); g.AddComponent<Skrawki>(); });
			m.OdlMetalu = Prefab("OdlamekMetalu", g =>
			{
				odlamkiMetalu o = g.AddComponent<odlamkiMetalu>();
				o.Rig = g.AddComponent<Rigidbody2D>();
				o.ObiekDoRotSprite = Obj<tk2dSprite>("Blacha0", g.transform);
				o.ObiekDoRotSprite2 = Obj<tk2dSprite>("Blacha1", g.transform);
				o.ObiekDoRot = o.ObiekDoRotSprite.transform;
				o.ObiekDoRot2 = o.ObiekDoRotSprite2.transform;
			});
			m.CoinParticle = Prefab("CoinParticle", g =>
			{
				g.AddComponent<ParticleSystem>();
				g.AddComponent<CoinParticle>().Coin = Prefab("MonetaUI", c => c.AddComponent<MonetaUI>());
				g.AddComponent<DespawnujPoCzasie>().Czas = 1;
			});
			m.wDol = Prefab("wDol", g =>
			{
				wDolRozp w = g.AddComponent<wDolRozp>();
				w.StartSize = 0.5f; w.timee = 0.3f;
				g.AddComponent<Rigidbody2D>().isKinematic = true;
				g.AddComponent<CircleCollider2D>().isTrigger = true;
			});
			m.ColorZestawCar = new[] { Color.red, Color.blue, Color.yellow, Color.white };
			m.Audio_Ryki = new AudioClip[6];
			for (int i = 0; i < 6; i++) m.Audio_Ryki[i] = Clip("Audio_Ryki" + i);

			// The car's smashers: jump (Rozwalacz), nitro (RozwalaczKill), slam (RozwalaczDolCrash), the
			// crusher "2" (a hitter whose name is its damage), and the body breaking bricks and taking coins.
			for (int i = 0; i < 9; i++)
			{
				CarControler cc = Resources.Load<GameObject>("Pojazdy/Auto" + i).GetComponentInChildren<CarControler>(true);
				Trigger(cc.Rozwalacz, 1.5f).AddComponent<Rozawlacz>();
				Trigger(cc.RozwalaczKill, 1.5f).AddComponent<RozwalaczKill>();
				Trigger(cc.RozwalaczDolCrash, 1.5f).AddComponent<rozwDol>();
				Trigger(cc.Zgniatacz, 1).AddComponent<Zgniatacz>().PlayerSkr = cc;
				cc.Zgniatacz.layer = Hiter;
				cc.Zgniatacz.SetActive(true);
				cc.gameObject.AddComponent<RozwalajCegly>();
				cc.gameObject.AddComponent<Rozwa>();
			}

			// The crates' and the barrel's scripts keep their pose local: each sits on a child of the pooled piece, as the lamp's parts do.
			Paczka = Prefab("Paczka", g => Paczek(Obj("Skrzynia", g.transform), 0));
			PaczkaNagroda = Prefab("PaczkaNagroda", g => Paczek(Obj("Skrzynia", g.transform), 20));
			Beczka = Prefab("Beczka", g =>
			{
				GameObject b = Obj("Beczka", g.transform);
				Przedmiot(b, 2, 2).Bomba = true;
				b.AddComponent<RozwVelocity>();
			});
			Latarnia = Prefab("Latarnia", g =>
			{
				ItemRozp r = g.AddComponent<ItemRozp>();
				r.Obiekty = Objs("Czlon", g.transform, 3);
				for (int i = 0; i < 3; i++)
				{
					r.Obiekty[i].transform.localPosition = new Vector3(0, i, 0);
					Przedmiot(r.Obiekty[i], 1, 1);
					r.Obiekty[i].AddComponent<czlonki>().ItemRozpSkr = r;
				}
			});
			Okna = new[] { Prefab("Okno0", g => Okno(g, 2)), Prefab("Okno1", g => Okno(g, 1)) };
		}

		/// <summary>A floor's window front: a glass pane at its door (szklo: any touch breaks it) and windows that blasts break (okna).</summary>
		static void Okno(GameObject g, int okna)
		{
			GameObject szyba = Trigger(Obj("Szyba", g.transform, 0.5f, 1), 0.6f);
			szyba.layer = Szklo;
			szyba.AddComponent<szklo>();
			for (int i = 0; i < okna; i++) Trigger(Obj("Okno" + i, g.transform, 6 + 8 * i, 1.8f), 0.6f).AddComponent<okna>();
		}

		static GameObject Trigger(GameObject g, float r)
		{
			g.AddComponent<CircleCollider2D>().isTrigger = true;
			g.GetComponent<CircleCollider2D>().radius = r;
			return g;
		}

		/// <summary>A prop on layer 21, standing on its pivot, with its hitter (layer 20, named after the mass by Items).</summary>
		static Items Przedmiot(GameObject g, float life, float masa)
		{
			g.layer = Rzeczy;
			g.AddComponent<Rigidbody2D>().mass = masa;
			g.AddComponent<BoxCollider2D>().offset = new Vector2(0, 0.5f);
			Items it = g.AddComponent<Items>();
			it.Life = life;
			it.Masa = masa;
			it.KolSkrawkow = Color.gray;
			it.MyHiter = Off(Obj("Hiter", g.transform, 0, 0.5f));
			it.MyHiter.layer = Hiter;
			Trigger(it.MyHiter, 0.7f).AddComponent<iHiter>().SkrItems = it;
			return it;
		}

		static void Paczek(GameObject g, int nagroda)
		{
			paczek p = g.AddComponent<paczek>();
			g.AddComponent<Rigidbody2D>().isKinematic = true;
			g.AddComponent<BoxCollider2D>().offset = new Vector2(0, 0.5f);
			p.Nagroda = nagroda;
			p.Rozwalacz = Off(Trigger(Obj("Rozwalacz", g.transform, 0, 0.5f), 1));
			p.Rozwalacz.AddComponent<Rozawlacz>();
		}

		static Transform Kolo(string name, Transform parent, float x)
		{
			GameObject k = Obj(name, parent, x, 0);
			k.AddComponent<Rigidbody2D>();
			k.AddComponent<CircleCollider2D>();
			return k.transform;
		}

		/// <summary>A detector in front of a vehicle that reports the player's car (wykyrwacz).</summary>
		static wykyrwacz Wykrywacz(GameObject g, float x)
		{
			GameObject w = Obj("Wykrywacz", g.transform, x, 1);
			w.AddComponent<BoxCollider2D>().isTrigger = true;
			w.GetComponent<BoxCollider2D>().size = new Vector2(6, 4);
			return w.AddComponent<wykyrwacz>();
		}

		/// <summary>
		/// A traffic car: CarCrash on the root, the body with its three parts (front, middle, back), their
		/// broken look and their sensors (czujCar), the blast push (carKorpus), two wheels, a motor if it drives.
		/// </summary>
		static CarCrash Auto(GameObject g, bool silnik, float predkosc)
		{
			CarCrash c = g.AddComponent<CarCrash>();
			g.AddComponent<SpriteRenderer>();
			c.JesWidSkr = g.AddComponent<JesliWidoczny>();
			c.Predkosc = predkosc;
			GameObject body = Obj("Karoseria", g.transform, 0, 0.6f);
			c.carRig = body.AddComponent<Rigidbody2D>();
			c.carRig.mass = 100;
			body.AddComponent<BoxCollider2D>().size = new Vector2(3, 1);
			body.AddComponent<carKorpus>().CarSkr = c;
			c.Kola = new[] { Kolo("Kolo0", g.transform, 1.2f).gameObject, Kolo("Kolo1", g.transform, -1.2f).gameObject };
			c.Czesci = new tk2dSprite[3];
			c.CzesciRozw = new tk2dSprite[3];
			for (int i = 0; i < 3; i++)
			{
				c.Czesci[i] = Obj<tk2dSprite>("Czesc" + i, body.transform, 1 - i, 0);
				c.CzesciRozw[i] = Off(Obj("CzescRozw" + i, body.transform, 1 - i, 0)).AddComponent<tk2dSprite>();
				GameObject cz = Obj("Czujnik" + i, body.transform, 1 - i, 0);
				cz.AddComponent<BoxCollider2D>().isTrigger = true;
				czujCar s = cz.AddComponent<czujCar>();
				s.CarSkr = c;
				s.idCar = i;
			}
			c.Szyba = Obj<tk2dSprite>("Szyba", body.transform, 0.5f, 0.4f);
			if (silnik)
			{
				c.CarCont2d = body.AddComponent<CarController2D>();
				c.CarCont2d.FrontWheelObj = c.Kola[0].transform;
				c.CarCont2d.BackWheelObj = c.Kola[1].transform;
				c.CarCont2d.MaxSpeed = 8;
			}
			return c;
		}

		/// <summary>Wreckage blown apart from the last blast (skrWrog), its pieces breaking bricks (Rozw).</summary>
		static void Wrak(GameObject g)
		{
			g.AddComponent<Rigidbody2D>();
			skrWrog s = g.AddComponent<skrWrog>();
			s.elementy = new Rigidbody2D[3];
			for (int i = 0; i < 3; i++)
			{
				s.elementy[i] = Obj<Rigidbody2D>("Kawalek" + i, g.transform, i - 1, 0);
				Trigger(s.elementy[i].gameObject, 0.5f).AddComponent<Rozw>();
			}
		}

		/// <summary>LewelSpawn's traffic: CarScigacze (traffic, chaser, gun car, mower, two combines) and the truck.</summary>
		static void Samochody(Master m, LewelSpawn ls)
		{
			Transform wrak = Prefab("Wrak", Wrak);
			ls.CarScigacze = new[]
			{
				Prefab("AutoRuch", g => Auto(g, true, -0.5f)),
				Prefab("Scigacz", g =>
				{
					CarSciga s = g.AddComponent<CarSciga>();
					s.CarSkr = Auto(g, true, 0).CarCont2d;
					s.WykrSkr = Wykrywacz(g, -6);
				}),
				Prefab("AutoAtak", g =>
				{
					CarAtak a = g.AddComponent<CarAtak>();
					a.CarSkr = Auto(g, false, 0);
					a.WykrSkt = Wykrywacz(g, -10);
					a.Anim = Obj<Animator>("Strzelec", a.CarSkr.carRig.transform, 0, 0.2f);
					a.Cel = Obj("Lufa", a.Anim.transform, -1, 0).transform;
					a.Pocisk = Kula;
				}),
				Prefab("Kosiarka", g => Auto(g, true, 0.3f).JestemKosiarka = true),
				Prefab("Kombajn", g => Auto(g, true, -0.3f).JestemKombajnem = true),
				Prefab("KombajnDuzy", g => { CarCrash c = Auto(g, true, -0.3f); c.JestemKombajnem = true; c.BigExplo = true; c.Nagroda = 3; })
			};
			Ciezarowka = Prefab("Ciezarowka", g =>
			{
				TruckcarKiller t = g.AddComponent<TruckcarKiller>();
				g.AddComponent<BoxCollider2D>().isTrigger = true;
				GameObject przyczepa = Obj("Przyczepa", g.transform, -3, 0.8f);
				t.Truck = new[] { Obj("Kabina", g.transform, 2, 1).transform, przyczepa.transform };
				t.SkrwakiPczyczepa = wrak;
				PrzyczepaKola p = przyczepa.AddComponent<PrzyczepaKola>();
				przyczepa.AddComponent<Rigidbody2D>();
				przyczepa.AddComponent<BoxCollider2D>().size = new Vector2(4, 1);
				p.KolaPoz = new[] { Kolo("KoloP0", przyczepa.transform, 1.5f), Kolo("KoloP1", przyczepa.transform, -1.5f) };
				p.StartPoz = new Vector3[2];
				p.RotPoz = new Vector3[2];
				p.CZesciCale = Objs("Cala", przyczepa.transform, 2);
				p.CZesciRozw = Objs("Rozwalona", przyczepa.transform, 2);
				p.CZujki = new Transform[2];
				for (int i = 0; i < 2; i++)
				{
					Off(p.CZesciRozw[i]);
					p.CZujki[i] = Obj("Czujka" + i, przyczepa.transform, 1.5f - 3 * i, 0).transform;
					p.CZujki[i].gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
					czujkaPczycz c = p.CZujki[i].gameObject.AddComponent<czujkaPczycz>();
					c.PRzyczSkr = p;
					c.id = i;
				}
			});
			ls.Truck = new[] { Ciezarowka };
			Resource("Ufo0", g => Ufo(g, true, wrak));
			Resource("Ufo1", g => Ufo(g, false, wrak));
			Resource("Pojazdy/Pajak", g => Pajak(g, m.Skrawki[0]));
			Resource("Pojazdy/SmokKont", Smok);
		}

		/// <summary>A rocket trap on an off-road stretch: the car passing its sensor sets off the rocket under the road.</summary>
		public static void Rakieta(Transform odcinek)
		{
			GameObject g = Obj("Rakieta", odcinek, 3, 0.5f);
			g.AddComponent<BoxCollider2D>().isTrigger = true;
			GameObject rak = Off(Obj("Rak", g.transform, 0, -2.5f));
			rak.AddComponent<rocket>().trans = rak.transform;
			rak.AddComponent<BoxCollider2D>().isTrigger = true;
			g.AddComponent<czujRakieta>().Rak = rak;
		}

		/// <summary>A saucer (or, not JestemUfo, a helicopter) with its beam and the detector under it.</summary>
		static void Ufo(GameObject g, bool ufo, Transform wrak)
		{
			UfoRay u = g.AddComponent<UfoRay>();
			u.Rig = g.AddComponent<Rigidbody2D>();
			u.Rig.gravityScale = 0;
			u.BoxKol = g.AddComponent<BoxCollider2D>();
			u.BoxKol.size = new Vector2(3, 1);
			u.JestemUfo = ufo;
			u.PozStart = Obj("PozStart", g.transform, 0, -0.6f).transform;
			u.FinishPunkt = Obj("FinishPunkt", g.transform, 0, -15).transform;
			u.Linia = Obj<tk2dSprite>("Linia", g.transform);
			u.LayerCelWidzi = Run.MaskaZiemi | (1 << Run.Gracz) | (1 << Rzeczy);
			u.UfoSkrawki = wrak;
			UfoWykrywacz w = Obj<UfoWykrywacz>("UfoWykrywacz", g.transform);
			w.UfoSkr = u;
			w.MaskaWidzi = (1 << Run.Gracz) | (1 << Rzeczy);
			w.gameObject.AddComponent<SpriteRenderer>();
		}

		/// <summary>The spider mech: walks, aims its head and fires; its legs and head break (RoboCzujki).</summary>
		static void Pajak(GameObject g, Transform skrawki)
		{
			Tlow_Pajak p = g.AddComponent<Tlow_Pajak>();
			p.Rig = g.AddComponent<Rigidbody2D>();
			p.Anim = g.AddComponent<Animator>();
			p.SpeedSetup = -2;
			p.Glowa = Obj("Glowa", g.transform, 0, 2).transform;
			// The head aims its up at the player (Celowanie turns it 270 past the bearing): the barrel sticks
			// out up, turned so that the bullet's -x runs along it.
			p.Cel = Obj("Lufa", p.Glowa, 0, 1).transform;
			p.Cel.localEulerAngles = new Vector3(0, 0, -90);
			p.Pocisk = Kula;
			p.RodzajAmmo = 1;
			p.FireSprite = Obj("FireSprite", p.Cel);
			p.RedLight = Obj("RedLight", p.Glowa);
			p.NadGlowa = Obj("NadGlowa", g.transform, 0, 3).transform;
			p.Maski = Run.MaskaZiemi;
			p.AlarmAudio = Clip("Alarm");
			p.MechPss = Clip("MechPss");
			p.CZesci = new GameObject[3];
			for (int i = 0; i < 3; i++)
			{
				GameObject c = Obj(i < 2 ? "Noga" + i : "GlowaPancerz", i < 2 ? g.transform : p.Glowa, i < 2 ? i - 0.5f : 0, 0);
				c.AddComponent<BoxCollider2D>();
				RoboCzujki r = c.AddComponent<RoboCzujki>();
				r.TlowSkr = p;
				r.Glowa = i == 2;
				r.Life = i == 2 ? 50 : 20;
				r.Skrawki = skrawki;
				r.SpriteCaly = Obj("Caly", c.transform);
				r.SpriteRozw = Off(Obj("Rozwalony", c.transform));
				p.CZesci[i] = c;
			}
		}

		/// <summary>The dragon: shoots on its clip's Strzalll while alive; its sensors (czuSmok) break body, head and tail.</summary>
		static void Smok(GameObject g)
		{
			smok s = g.AddComponent<smok>();
			g.AddComponent<Rigidbody2D>();
			g.AddComponent<BoxCollider2D>().size = new Vector2(3, 1);
			s.ElementCale = new Transform[3];
			s.ElementyRozw = new Transform[3];
			s.Czujki = new GameObject[3];
			for (int i = 0; i < 3; i++)
			{
				s.ElementCale[i] = Obj("Cale" + i, g.transform, i - 1, 0).transform;
				s.ElementyRozw[i] = Off(Obj("Rozwalone" + i, g.transform, i - 1, 0)).transform;
			}
			s.Glowa = Obj("Glowa", g.transform, -2, 1);
			s.GlowaRozw = Prefab("GlowaSmoka", w => { w.AddComponent<Rigidbody2D>(); w.AddComponent<DespawnujPoCzasie>().Czas = 3; });
			s.Anim = Obj<Animator>("Anim", g.transform);
			s.Anim.gameObject.AddComponent<smAnim>().SmokSkr = s;
			Bazy.Klip(s.Anim.gameObject, "!zabity", 1.5f, false, "Strzalll");
			s.Cel = Obj("Paszcza", s.Glowa.transform, -0.5f, 0).transform;
			s.Pocisk = Kula;
			s.RodzajAmmo = 2;
			for (int i = 0; i < 3; i++)
			{
				s.Czujki[i] = Trigger(Obj("Czujka" + i, i == 1 ? s.Glowa.transform : g.transform, i == 1 ? 0 : 1 - i, 0), 0.7f);
				czuSmok c = s.Czujki[i].AddComponent<czuSmok>();
				c.SmokSkr = s;
				c.id = i;
			}
		}

		/// <summary>
		/// LewelSpawn's road soldiers, six kinds on the start's soldier: bullets of ammo 0, 1, 2, a laser
		/// gun (wapon), one that gets up once; each with its eyes (WrogOczka), head (WrogCzujnik) and the
		/// impact that knocks others down (impaktEnemy).
		/// </summary>
		static void Wrogowie(Master m, LewelSpawn ls)
		{
			ls.Wrogowie = new Transform[6];
			for (int i = 0; i < 6; i++)
			{
				int n = i;
				ls.Wrogowie[i] = Miasto.Wrog("Wrog" + i, w => Wrog(w, n));
			}
		}

		static void Wrog(Wrog w, int i)
		{
			w.Kula = Kula;
			w.KulaSound = Clip("KulaSound");
			w.RodzajAmmo = i % 3;
			w.Nagroda = 1 + i;
			w.LiveRevive = i == 4 ? 1 : 0;
			for (int e = 0; e < 2; e++)
			{
				BoxCollider2D b = w.Oczka[e].AddComponent<BoxCollider2D>();
				b.isTrigger = true;
				b.size = new Vector2(10, 1);
				b.offset = new Vector2(e == 0 ? -5 : 5, 0);
				WrogOczka o = w.Oczka[e].AddComponent<WrogOczka>();
				o.WrogSkr = w;
				o.IamRight = e == 1;
			}
			Trigger(w.impaktHiter, 1).AddComponent<impaktEnemy>();
			Trigger(Obj("Czujnik", w.transform, 0, 1), 0.4f).AddComponent<WrogCzujnik>().WrogSkr = w;
			if (i != 3) return;
			w.SpecialWeapon = true;
			w.Laser = true;
			w.Waponskr = Obj<wapon>("Laser", w.transform, -0.5f, 0.3f);
			w.Waponskr.Linia = Obj<tk2dSprite>("Linia", w.Waponskr.transform);
			w.Waponskr.Glow = Obj("Glow", w.Waponskr.transform).transform;
			w.Waponskr.Cel = Obj("Cel", w.Waponskr.transform).transform;
			w.Waponskr.Cel.localEulerAngles = new Vector3(0, 0, 180);
			w.Waponskr.LayerCelWidzi = 1 << Run.Gracz;
			w.Waponskr.KolSkrawkow = Color.red;
		}

		/// <summary>
		/// The chase monster's parts: its mouth (Lapacz), jaws (skeSczeki, GlowaRozpier, whose eating clip ends
		/// what is caught and then the player's life), steps (its walk's StopaBom), smasher.
		/// </summary>
		static void Godzilla(Godzilla gz)
		{
			Trigger(gz.Lapacz, 1).AddComponent<Lapacz>().GodzilaSkr = gz;
			gz.Lapacz.SetActive(false);
			skeSczeki s = gz.AnimSczeki.gameObject.AddComponent<skeSczeki>();
			s.GodzilaSkr = gz;
			s.Target = gz.Wgebie;
			Bazy.Klip(gz.AnimSczeki.gameObject, "Zjadaj", 2, true, "KoniecZjadania");
			Bazy.Klip(gz.AnimSczeki.gameObject, "Zjadaj", 2.5f, true, "Koniec");
			gz.SczekiKol[0].gameObject.AddComponent<GlowaRozpier>();
			SkrGodzilAnim a = gz.gameObject.AddComponent<SkrGodzilAnim>();
			a.GodzilaSkr = gz;
			a.MechSound = Clip("StopaMech");
			Bazy.Klip(gz.gameObject, "speed", 0.5f, false, "StopaBom");
			Trigger(gz.Rozwalacz, 3).AddComponent<RozwalaczSufity>();
		}
	}
}
