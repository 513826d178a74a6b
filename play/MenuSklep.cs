// The start's builder of the menu's store page: ItemStore entries of each kind paged by Przewijak,
// the bank tab and the not-enough-coins window. Buttons reach the scripts through NGUI's UIButtonMessage.
using UnityEngine;
using static Play.Budowa;

namespace Play
{
	public static class MenuSklep
	{
		public static void Build(IntManager im, Transform panel)
		{
			// The store page is built under panel at y -2000, apart from the other panels, and
			// every tab below hangs from it except the bank.
			Transform sklep = Obj("3________Panel_STORE", panel, 0, -2000).transform;

			Przewijak postac = Okno("Przewijak_Postac", sklep, 22, 2);
			// Hats are on pages 0, 0 and 1 with ids 0 to 2, all open from level 0 and priced 0,
			// 300 and 1000; each title text id here also fixes its description id, the next one
			// up.
			postac.Equips = new[] { Item("Czapka0", postac, 0, 0, 0, 54, 22, 0), Item("Czapka1", postac, 0, 1, 0, 56, 22, 300), Item("Czapka2", postac, 1, 2, 0, 58, 22, 1000) };
			foreach (ItemStore s in postac.Equips) s.EquipItem = true;

			Przewijak bronie = Okno("Przewijak_Bronie", sklep, 23, 2);
			// An upgrade item takes one price per level, so these seven prices give seven upgrade
			// steps, and its button reads UPGRADE since it has more than one price.
			Item("Bron1", bronie, 0, 1, 0, 78, 19, 100, 200, 300, 400, 500, 600, 700).UpgrateItem = true;
			Item("Odblok0", bronie, 0, 0, 0, 70, 16, 500).UnlockablesItem = true;
			Item("Bron2", bronie, 1, 2, 3, 80, 19, 400, 800, 1200, 1600, 2000, 2400, 2800).UpgrateItem = true;

			// The cars (EquipItems 10-17): StoreManager.WlaczEquipItems gives the run the equipped one.
			Przewijak pojazdy = Okno("Przewijak_Pojazdy", sklep, 24, 4);
			// The three arrays are read by the same index i, one entry per car, so they must stay
			// eight long and in step.
			int[] poziomy = { 0, 0, 1, 2, 3, 4, 5, 6 }, ceny = { 0, 1000, 2000, 3000, 5000, 8000, 12000, 20000 }, teksty = { 98, 100, 102, 104, 161, 163, 176, 178 };
			pojazdy.Equips = new ItemStore[8];
			// i / 2 puts two cars on each of the four pages; for example i = 5 lands on page 2
			// with id 15, level 4, title text 163 and price 8000.
			for (int i = 0; i < 8; i++) (pojazdy.Equips[i] = Item("Pojazd" + (10 + i), pojazdy, i / 2, 10 + i, poziomy[i], teksty[i], 97, ceny[i])).EquipItem = true;

			Przewijak utility = Okno("Przewijak_Utility", sklep, 25, 1);
			Item("Kamizelka3", utility, 0, 3, 0, 159, 86, 250).SingleUseItem = true;
			Item("Nitro1", utility, 0, 1, 0, 68, 86, 150).SingleUseItem = true;

			// The bank tab is not built here: this child must already exist under panel by this
			// exact name, and its StoreItem_1 child becomes the bank's only entry.
			Transform bank = panel.Find("4________Panel_BANK");
			Przewijak pb = bank.gameObject.AddComponent<Przewijak>();
			pb.Bank = true;
			pb.Textid = 26;
			pb.Nazwa_Label = Tekst("BankNazwa", bank, 26);
			// Off hands back the GameObject, so the label is fetched again from it; the badge
			// starts hidden.
			pb.MozeszKupicLabel = Off(Label("BankMozeszKupic", bank).gameObject).GetComponent<UILabel>();
			pb.Tasma = bank;
			pb.Elementy = new[] { bank.Find("StoreItem_1") };
			im.przeijakBank = pb;
			im.BankTogle = Obj<UIToggle>("Tab_Bank", sklep);
			// The tabs are listed in the order hats, weapons, cars, utility, bank.
			im.SklepTabsy = new[] { postac.gameObject, bronie.gameObject, pojazdy.gameObject, utility.gameObject, bank.gameObject };

			// The window is a prefab outside the scene; both of its buttons get the same Window.
			im.WindowsMoreMoney = Prefab("WinZaMaloK", g =>
			{
				Window w = g.AddComponent<Window>();
				WinZaMaloK z = g.AddComponent<WinZaMaloK>();
				z.TotalCoinsLab = Label("ZaMaloKTotalCoins", g.transform);
				z.JesliJestReklama = Obj("JesliJestReklama", g.transform);
				z.NieMaReklamy = Obj("NieMaReklamy", g.transform);
				Button<btnMoreMoney>("btnMoreMoney", g.transform).WindSkr = w;
				Button<btn_no_close>("btn_no_close", g.transform).WindSkr = w;
			}).gameObject;
		}

		/// <summary>A Przewijak window: a strip (Tasma) of pages 500 apart, its title, affordable badge and arrows.</summary>
		static Przewijak Okno(string name, Transform parent, int textId, int strony)
		{
			Przewijak p = Obj<Przewijak>(name, parent);
			p.Textid = textId;
			p.Nazwa_Label = Tekst(name + "Nazwa", p.transform, textId);
			p.MozeszKupicLabel = Off(Label(name + "MozeszKupic", p.transform).gameObject).GetComponent<UILabel>();
			p.Tasma = Obj("Tasma", p.transform).transform;
			p.Elementy = new Transform[strony];
			// Pages sit 500 apart along the strip, so four pages lie at x 0, 500, 1000 and 1500.
			for (int i = 0; i < strony; i++) p.Elementy[i] = Obj("Strona" + i, p.Tasma, i * 500).transform;
			// With no method given, each arrow sends a message named as itself, wPrawo or wLewo,
			// to the window's object.
			Klik("wPrawo", p.transform, p.gameObject);
			Klik("wLewo", p.transform, p.gameObject);
			return p;
		}

		/// <summary>An ItemStore entry on a page of the window: its title (Org.Teksty[tytul]), description (the next text) and type labels,
		/// graphics, buy (Btn) and equip (BtnEquip) buttons.</summary>
		static ItemStore Item(string name, Przewijak p, int strona, int id, int poziom, int tytul, int rodzaj, params int[] ceny)
		{
			ItemStore s = Obj<ItemStore>(name, p.Elementy[strona]);
			Transform t = s.transform;
			s.Id = id;
			s.ExpLewelTOUnlock = poziom;
			// Every call must pass at least one price, as ceny[0] below is read without a check.
			s.PriceAndroid = ceny;
			s.PrzewijakSkr = p;
			s.Grafika_Kont = Obj("Grafika_Kont", t).transform;
			s.Grafika = Obj("Grafika", s.Grafika_Kont);
			s.GrafikaLock = Obj("GrafikaLock", t);
			// The unlock label gets only its font here, as its text is written by a script.
			s.LabelDostepneOd = Tekst(Label(name + "DostepneOd", t), 3, true);
			s.BtnUnlock = Obj("BtnUnlock", t);
			s.Pice_Label = Label(name + "Cena", t, ceny[0].ToString());
			s.Tytul_Label = Tekst(name + "Tytul", t, tytul);
			s.Opis_Label = Tekst(name + "Opis", t, tytul + 1);
			s.Rodzaj_Label = Tekst(name + "Rodzaj", t, rodzaj);
			s.UpgratePasek = Sprite("UpgratePasek", t);
			s.Btn = Klik("Btn", t, s.gameObject, "Buy").transform;
			s.Btn_Label = Tekst(name + "BtnLabel", s.Btn, ceny.Length > 1 ? 19 : 13);	// an upgrade (a price a level) reads UPGRADE, the rest BUY
			s.MamToV = Obj("MamToV", t).transform;
			// This button object carries both the message sender, which calls Equip, and a
			// UIButton.
			s.BtnEquip = Klik("BtnEquip", t, s.gameObject, "Equip").gameObject.AddComponent<UIButton>();
			s.BtnEquip_Label = Tekst(Label(name + "Equip", s.BtnEquip.transform), 17, true);	// ItemStore writes EQUIP or EQUIPPED
			s.BtnEquipTlo = Sprite("BtnEquipTlo", s.BtnEquip.transform);
			s.Dostepny = Off(Obj("Dostepny", t));
			return s;
		}

		static UIButtonMessage Klik(string name, Transform parent, GameObject target, string f = null)
		{
			UIButtonMessage b = Button<UIButtonMessage>(name, parent);
			b.target = target;
			// Without a method name, the button's own name is used as the message.
			b.functionName = f ?? name;
			return b;
		}
	}
}
