/*
 * Exercises paid, ad and social menu services against fake devices. AndroidDevice records pay
 * calls, toasts and ad callbacks. Prime31Device records web views, review prompts, sign-ins,
 * scores, achievements and shown panels. Each test clicks named buttons and checks that coins or
 * flags change only after a reported success, and a reinstall replays earlier payments.
 */
using System.Linq;
using Play;
using Prime31;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MenuUslugiTests
	{
		static void Click(string name)
		{
			// Every click runs 0.1 s afterwards so device callbacks and the coin label update have
			// time to land.
			Assert.True(Host.Click(Host.Named(name)), "click " + name);
			Host.Run(0.1f);
		}

		[Fact]
		public void M9_coin_packs_and_doubler_grant_only_when_paid()
		{
			Scenes.Start();
			Host.Run(0.5f);
			Click("small_coin_pack"); Click("mega_coin_pack"); Click("BtnDubbleCoin");
			// Small, mega and the doubler send product indices 0, 2 and 3. While payments fail,
			// each gets an OnPayFail log with its index and grants nothing.
			Assert.Equal(new[] { "pay 0", "pay 2", "pay 3" }, AndroidDevice.Calls.Where(c => c.StartsWith("pay")));
			Assert.Equal(new[] { "OnPayFail=0", "OnPayFail=2", "OnPayFail=3" }, Host.Log.Where(l => l.StartsWith("OnPay")));
			Assert.Equal(0, Org.instance.TotalCoins);
			Assert.False(Org.instance.DaubleCoin);

			AndroidDevice.PaySucceeds = true;
			Click("small_coin_pack"); Click("large_coin_pack"); Click("mega_coin_pack"); Click("BtnDubbleCoin");
			// The three packs total 570000. Replaying packs 1 and 0 below gives 70000, so the mega
			// pack alone adds 500000.
			Assert.Equal(570000, PlayerPrefs.GetInt("TotalCoins"));
			Assert.Equal("570000", IntManager.instance.TotalCoinsLabel.text);
			Assert.True(Org.instance.DaubleCoin);
			// A Unity object used as a bool is false when the lookup found nothing, so the doubler
			// button is expected gone.
			Assert.False(Host.Named("BtnDubbleCoin"));
			Assert.True(Host.Named("BtnMamDubble"));

			Assert.Equal(1, PlayerPrefs.GetInt("DaubleCoin"));
			Assert.Empty(Host.Errors);

			Host.Reset();	// a new install: the activity reports the payments made earlier
			Scenes.Register();
			// The replayed list includes index 3, so the doubler comes back as well as the coins.
			AndroidDevice.EarlierPayments.AddRange(new[] { 1, 0, 3 });
			Host.LoadScene(0);
			Host.Run(0.5f);
			Assert.Equal(70000, PlayerPrefs.GetInt("TotalCoins"));
			Assert.True(Org.instance.DaubleCoin);
			Assert.True(Host.Named("BtnMamDubble"));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void M10_ads_reward_only_when_watched()
		{
			Host.Reset();
			Scenes.Register();
			// These statics put the menu on the end-of-run results. They are reset in finally so
			// later tests do not open there.
			Org.GameEnd = true;
			Org.CoinsCollected = 100;
			try
			{
				Host.LoadScene(0);
				// Five seconds gives the results count-up time to finish before the ad button is
				// pressed.
				Host.Run(5f);
				Click("BtnWatchAds");
				// With no ad available a toast is shown, the button switches to its WatchAds
				// state, and coins stay at the 100 from the run.
				Assert.Equal(new[] { "暂无广告" }, AndroidDevice.Toasts);
				Assert.False(Host.Named("BtnWatchAds"));
				Assert.True(Host.Named("WatchAds"));
				Assert.False(Host.Named("DubbleMoneyBtn"));
				Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));

				AndroidDevice.AdWatched(1);
				AndroidDevice.AdWatched(2);
				AndroidDevice.AdWatched(3);
				Host.Run(0.5f);
				Assert.False(Host.Named("WatchAds"));
				// After the ad callbacks the count-up reads 200, twice the 100 collected, and the
				// saved total reaches 400.
				Assert.Equal(200, IntManager.instance.NaliczanieKasy);
				Assert.Equal(400, PlayerPrefs.GetInt("TotalCoins"));
				Assert.Empty(Host.Errors);
			}
			finally { Org.GameEnd = false; Org.CoinsCollected = 0; }
		}

		[Fact]
		public void M11_social_pages_rewards_and_rate_prompt()
		{
			Scenes.Start();
			Host.Run(0.5f);
			Click("btnTwitter"); Click("btnYoutube"); Click("btnOtherGame");
			// Each of the three buttons opens one web view.
			Assert.Equal(3, Prime31Device.WebViews.Count);
			Host.Run(1f);
			Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));
			Assert.False(Host.Named("EtykietaTwitter"));
			Click("btnTwitter");
			Host.Run(1f);
			// A second Twitter visit adds nothing, and its reward label was already removed.
			Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));

			Click("btnFacebook");
			// Facebook only shows the toast and pays nothing.
			Assert.Equal(new[] { "暂无广告" }, AndroidDevice.Toasts);
			Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));

			Click("btnRateApp");
			// Rating opens exactly one review prompt, keyed by the given title text.
			Assert.Equal("你喜欢这个游戏吗?", Prime31Device.ReviewPrompts.Single().Key);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void M12_google_play_submits_only_when_signed_in()
		{
			Scenes.Start();
			Host.Frame();
			PlayerPrefs.SetInt("ScoreRek", 77);
			PlayerPrefs.SetInt("LewelAchieved", 5);
			PlayerPrefs.SetInt("DystansAchievedRek", 88);
			// AchivZdobyte is saved as 40 comma-separated flags with entries 0 and 7 set; these
			// become the two achievement ids expected below.
			PlayerPrefs.SetString("AchivZdobyte", string.Join(",", Enumerable.Range(0, 40).Select(i => i == 0 || i == 7 ? 1 : 0)));
			Host.LoadScene(0);
			Host.Run(0.5f);
			// btnAchiv stays hidden until btn_Ranks opens the ranks panel.
			Assert.Null(Host.Named("btnAchiv"));
			Click("btn_Ranks");
			Click("btnAchiv"); Click("btnLeaderB");
			// Without a successful sign-in, the clicks only attempt authentication once, and
			// nothing is submitted or shown.
			Assert.Equal(1, Prime31Device.AuthenticateCalls);
			Assert.Empty(Prime31Device.Scores);
			Assert.Empty(Prime31Device.Shown);

			Prime31Device.SignInSucceeds = true;
			Click("btn_Ranks"); Click("btn_Ranks");
			Click("btnLeaderB");
			// After sign-in, score, level and distance are submitted in that order, as 77, 5 and
			// 88.
			Assert.Equal(new long[] { 77, 5, 88 }, Prime31Device.Scores.Select(s => s.Value));
			Assert.Equal(new[] { "ACHIEVEMENT_ID_00", "ACHIEVEMENT_ID_07" }, Prime31Device.Achievements);
			Assert.Equal(new[] { "leaderboards" }, Prime31Device.Shown);
			Assert.Empty(Host.Errors);
		}
	}
}
