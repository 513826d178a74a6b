// The start's part of scene 0 for the services: coin packs and doubler, ads, social and rate buttons, Google Play.
// IntManager.PodStrona hides Btn_Ranks, Btn__RateApp, Btn__OtherGame and the StoreItem_1 packs on every page,
// so the job buttons here sit on their own objects, named after their sku or script.
using UnityEngine;
using static Play.Budowa;

namespace Play
{
	public static class MenuUslugi
	{
		public static void Build(Transform panel)
		{
			panel.Find("Pasek/BtnDubbleCoin").gameObject.AddComponent<btnRemoveAds>().nazwa = "coin_dubler";
			Transform bank = panel.Find("4________Panel_BANK");
			Transform item = Obj("StoreItem_2", bank).transform;
			foreach (string sku in new[] { "small_coin_pack", "large_coin_pack", "mega_coin_pack" })
			{
				btnSklep b = Button<btnSklep>(sku, item);
				b.Nazwa = sku;
				Label("KupL", b.transform);
			}
			Button<BtnWatchAds>("BtnWatchAds", Obj("WatchAds", bank).transform).CalyButton = bank.Find("WatchAds").gameObject;
			panel.Find("DubbleMoneyBtn").gameObject.AddComponent<btnAdmoRew>();
			Obj<UnityAdsKontr>("UnityAdsKontr");

			Button<btnFacebook>("btnFacebook", panel).Etykieta = Label("EtykietaFacebook", panel, "+500").gameObject;
			Button<btnTwitter>("btnTwitter", panel).Etykieta = Label("EtykietaTwitter", panel, "+500").gameObject;
			Button<btnYoutube>("btnYoutube", panel).Etykieta = Label("EtykietaYoutube", panel, "+500").gameObject;
			Button<btnRateApp>("btnRateApp", panel);
			Button<btnOtherGame>("btnOtherGame", panel);

			Button<btn_Ranks>("btn_Ranks", panel).Btnyy = new[] { Button<btnAchiv>("btnAchiv", panel).gameObject, Button<btnLeaderB>("btnLeaderB", panel).gameObject };
		}
	}
}
