// The start's builder of scene 0, the menu: the objects its managers and UI look up.
using UnityEngine;
using static Play.Budowa;

namespace Play
{
	/// <summary>
	/// Builds scene 0, the menu, from plain named objects: an AudioManager with its music source
	/// and slot prefab, a UI root holding a camera, panel and top bar, then Org, the ad and store
	/// managers and IntManager, each wired to the labels, sprites, buttons and particle prefabs
	/// made under that panel. Three more builders then add their parts to the same panel.
	/// </summary>
	public static class Menu
	{
		public static void Build()
		{
			// AudioManager wakes first: Org's music setter reaches it.
			AudioManager audio = Obj<AudioManager>("AudioManager");
			audio.gameObject.AddComponent<AudioSource>();
			// The music source is the AudioSource added on the line above, so these two lines must
			// stay in this order.
			audio.MusicSource = audio.GetComponent<AudioSource>();
			audio.Prefab = Prefab("AudioSlot", g => g.AddComponent<AudioSource>()).gameObject;

			Transform root = Obj("UI Root").transform;
			Camera uiCam = Obj<Camera>("CameraUI", root);
			Transform panel = Obj("Panel", root).transform;
			Transform pasek = Obj("Pasek", panel).transform;

			Org org = Obj<Org>("Org");
			org.BtnDubbleCoin = Obj("BtnDubbleCoin", pasek);
			org.BtnMamDubble = Off(Obj("BtnMamDubble", pasek));
			// Objs names the seven flags Flaga0..Flaga6, under a Btn__Language object that carries
			// no script.
			org.FlagiWBtn = Objs("Flaga", Obj("Btn__Language", panel).transform, 7);
			org.Loga = Objs("Logo", panel, 3);
			org.FontAng = Font("FontAng");
			org.FontChinaSimp = Font("FontChinaSimp");
			org.FontChinaTrad = Font("FontChinaTrad");
			org.MAtlasMenu = Mat("MAtlasMenu"); org.MAtlasMenu2 = Mat("MAtlasMenu2"); org.MAtlasMenuTlo = Mat("MAtlasMenuTlo");
			org.GAtlas01 = Mat("GAtlas01"); org.GAtlas02 = Mat("GAtlas02"); org.GAtlas03 = Mat("GAtlas03"); org.GAtlas04 = Mat("GAtlas04");
			org.PartkleInt = new[] { Obj("PartkleInt", panel).transform };
			Transform zaslonki = Obj("Zaslonki", root).transform;
			org.Zaslonki = new[] { Obj("Zaslonka", zaslonki).transform, Obj("ZaslonkaGora", zaslonki).transform, Obj("ZaslonkaDol", zaslonki).transform };

			Reklamy rek = Obj<Reklamy>("Reklamy");
			ReklMenuAndroid rekMenu = Obj<ReklMenuAndroid>("ReklMenuAndroid");
			rekMenu.BtnReklamy = Obj("BtnReklamy", panel);
			// The ad menu reuses Org's two doubler objects rather than its own, so both scripts
			// act on the same buttons.
			rekMenu.BtnDuble = org.BtnDubbleCoin.transform;
			rekMenu.VDubleMam = org.BtnMamDubble.transform;

			Obj<StoreManager>("StoreManager");

			IntManager im = Obj<IntManager>("IntManager");
			im.CameraUI = uiCam.gameObject;
			im.ReklamDH2 = Obj("ReklamDH2", panel);
			im.PanelWindows = Obj("PanelWindows", root).transform;
			im.WindowsMy = Obj("WindowsMy", panel);
			im.Btn_Setings = Obj("Btn_Setings", panel);
			im.Btn_Store = Obj("Btn_Store", panel);
			im.Btn_Ranks = Obj("Btn_Ranks", panel);
			im.Btn_Back = Obj("Btn_Back", panel);
			Obj("Btn__RateApp", panel);
			Obj("Btn__OtherGame", panel);
			Transform bank = Obj("4________Panel_BANK", panel).transform;
			Transform item1 = Obj("StoreItem_1", bank).transform;
			Obj("0_SmallCoinPack", item1);
			Obj("1_LargeCoinPack", item1);
			Obj("2_MegaCoinPack", item1);

			im.TotalCoinsLabel = Label("TotalCoinsLabel", pasek);
			// Off returns the GameObject, so GetComponent fetches the label back; this label and
			// the next two start hidden.
			im.KasaLabel = Off(Label("KasaLabel", panel).gameObject).GetComponent<UILabel>();
			im.DystansLabel = Off(Label("DystansLabel", panel).gameObject).GetComponent<UILabel>();
			im.DystansLabel.gameObject.AddComponent<AudioSource>();
			im.DystryctLabel = Label("DystryctLabel", panel);
			im.HighScore = Off(Label("HighScore", panel).gameObject).GetComponent<UILabel>();
			im.HighScoreRekord = Label("HighScoreRekord", panel);
			im.HighScoreImproved = Label("HighScoreImproved", panel);
			im.DistanceRekord = Label("DistanceRekord", panel);
			im.DistanceRekordImproved = Label("DistanceRekordImproved", panel);
			im.CoinSprite = Sprite("CoinSprite", panel).transform;
			im.Kula = Obj("Kula", panel).transform;
			im.Prel = Sprite("PrelDystrykt", panel);
			im.Stacje = Sprites("Stacja", im.Kula, 10);
			im.Szpilki = Sprites("Szpilka", im.Kula, 10);
			im.DubbleMoneyBtn = Off(Obj("DubbleMoneyBtn", panel)).transform;
			// An empty array rather than null: there are no store tabs here.
			im.SklepTabsy = new GameObject[0];
			// This makes "MPool" with a SpawnPool, the pool named "M".
			Pool("M");
			im.Partikle_Smoke = Prefab("Partikle_Smoke", g => g.AddComponent<ParticleSystem>());
			im.Partikle_Explo = Prefab("Partikle_Explo", g => g.AddComponent<ParticleSystem>());
			im.Partikle_Blask = Prefab("Partikle_Blask", g => g.AddComponent<ParticleSystem>());
			im.FireWorks = Prefab("FireWorks", g => g.AddComponent<ParticleSystem>());
			// Clicking BtnStart calls IntManager's StartGameButton through an NGUI EventDelegate.
			im.BtnStarty = new[] { Button("BtnStart", panel, im, "StartGameButton").gameObject };
			Button<BtnIntro>("BtnIntro", panel);
			// These run last: MenuUslugi finds Pasek/BtnDubbleCoin, 4________Panel_BANK and
			// DubbleMoneyBtn by path, so those objects must already exist under panel with these
			// names and parents.
			MenuUstawienia.Build(im, panel);
			MenuSklep.Build(im, panel);
			MenuUslugi.Build(panel);
		}
	}
}
