/*
 * Covers the settings side of the menu: moving between pages, sound and music toggles kept across
 * reloads, and the language window's texts, fonts, flags and logos. It also covers data erase, the
 * exit window and Escape, and the debug buttons. Click reports whether the click registered and
 * always runs 0.6 s, long enough for a page slide. That lets tests assert that hidden buttons
 * refuse clicks and then check the settled camera.
 */
using System.Linq;
using Play;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MenuUstawieniaTests
	{
		static bool Click(string name) { bool c = Host.Click(Host.Named(name)); Host.Run(0.6f); return c; }
		/// <summary>
		/// The UI camera's height names the page: 4000 for settings, 2000 for main, -2000 for the
		/// store and 0 for results.
		/// </summary>
		static float CamY() { return IntManager.instance.CameraUI.transform.localPosition.y; }

		[Fact]
		public void M2_pages_move_between_settings_store_results()
		{
			Scenes.Start();
			Host.Run(1f);
			IntManager im = IntManager.instance;
			Assert.False(Click("Btn_Back"));	// hidden on the main page
			Assert.True(Click("Btn_Setings"));
			// The settings page is PodStrona -1, and the main page is 0.
			Assert.Equal(-1, im.PodStrona);
			Assert.Equal(4000f, CamY(), 1);
			Assert.True(im.Btn_Back.activeSelf);
			Assert.False(im.Btn_Setings.activeSelf || im.Btn_Store.activeSelf || im.Btn_Ranks.activeSelf);
			// On a sub-page Escape goes back to the main page; on the main page it exits instead,
			// as M7 shows.
			Host.Key(KeyCode.Escape);
			Host.Run(0.6f);
			Assert.Equal(0, im.PodStrona);
			Assert.Equal(2000f, CamY(), 1);
			Assert.True(im.Btn_Setings.activeSelf && im.Btn_Store.activeSelf && !im.Btn_Back.activeSelf);
			Assert.True(Click("Btn_Store"));
			Assert.Equal(-2000f, CamY(), 1);
			Assert.True(Click("Btn_Back"));
			Assert.Equal(0, im.PodStrona);
			Assert.True(Click("Btn_Results"));
			Assert.Equal(0f, CamY(), 1);
			Assert.True(Click("Btn_Back"));
			Assert.Equal(0, im.PodStrona);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void M3_sound_toggles_and_is_restored()
		{
			Scenes.Start();
			Host.Run(0.5f);
			Assert.True(Click("btn_Sound"));
			Assert.Equal(0f, AudioListener.volume);
			// Muting saves WylaczonySound as 1, which the reload reads back, along with the
			// ZasklepkaSound overlay.
			Assert.Equal(1, PlayerPrefs.GetInt("WylaczonySound"));
			Host.LoadScene(0);
			Host.Run(0.5f);
			Assert.True(Org.instance.WylaczonySound);
			Assert.Equal(0f, AudioListener.volume);
			Assert.True(Host.Named("ZasklepkaSound") != null);
			Assert.True(Click("btn_Sound"));
			Assert.Equal(1f, AudioListener.volume);
			Assert.Null(Host.Named("ZasklepkaSound"));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void M4_music_toggles_and_is_restored()
		{
			Scenes.Start();
			Host.Run(0.5f);
			AudioSource muza = AudioManager.instance.GetComponent<AudioSource>();
			// Menu music plays at 0.4 and mutes to 0; after unmuting, WylMuze is saved as 0 and
			// the game scene plays at 0.6.
			Assert.Equal(0.4f, muza.volume);
			Assert.True(Click("btn_muza"));
			Assert.Equal(0f, muza.volume);
			Host.LoadScene(0);
			Host.Run(0.5f);
			muza = AudioManager.instance.GetComponent<AudioSource>();
			Assert.True(Org.instance.WylMuze);
			Assert.Equal(0f, muza.volume);
			Assert.True(Host.Named("ZasklepkaMuza") != null);
			Assert.True(Click("btn_muza"));
			Assert.Equal(0.4f, muza.volume);
			Assert.Equal(0, PlayerPrefs.GetInt("WylMuze"));
			Host.LoadScene(1);
			Assert.Equal(0.6f, AudioManager.instance.GetComponent<AudioSource>().volume);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void M5_language_window_switches_texts_fonts_and_flags()
		{
			Scenes.Start();
			Host.Run(0.5f);
			Org org = Org.instance;
			UILabel tytul = Host.Named("SetingsTitle").GetComponent<UILabel>();
			Assert.Equal(1, org.WybranyJezyk);	// IntManager picks Chinese
			Assert.True(Click("Btn_Language"));
			// The language window opens with the current choice, index 1, already toggled on.
			Assert.True(Host.Named("WindowsLanguage(Clone)").GetComponent<WinLAnguage>().Btny[1].value);
			string chinski = tytul.text;
			Assert.True(Host.Click(Host.Named("btnLang1")));	// the language already chosen: nothing is redone
			Assert.True(tytul.enabled);
			Assert.True(Click("btnLang0"));
			// Choosing language 0 rewrites the titles in English.
			Assert.Equal("SETTINGS", tytul.text);
			Assert.Equal("CHOOSE LANGUAGE", Host.Named("LanguageTitle").GetComponent<UILabel>().text);
			Assert.Same(org.FontAng, tytul.bitmapFont);
			Assert.Same(org.FontAng, IntManager.instance.TotalCoinsLabel.bitmapFont);
			// Translated text reaches labels by their object names, including a store entry's
			// button and title.
			Assert.Equal(new[] { "CARS", "BUY", "LIGHTNING" }, new[] { "Przewijak_PojazdyNazwa", "Pojazd11BtnLabel", "Pojazd11Tytul" }.Select(n => Host.Named(n).GetComponent<UILabel>().text));
			// Labels a script writes (equip, district) keep their words and take the font.
			Assert.Same(org.FontAng, Host.Named("Pojazd10Equip").GetComponent<UILabel>().bitmapFont);
			Assert.Same(org.FontAng, IntManager.instance.DystryctLabel.bitmapFont);
			Assert.Equal(UILabel.Effect.Outline, tytul.effectStyle);
			// Flags and logos follow the language index, so only entry 0 of each is on for
			// English.
			Assert.True(org.FlagiWBtn[0].activeSelf && !org.FlagiWBtn[1].activeSelf && org.Loga[0].activeSelf && !org.Loga[1].activeSelf);
			Assert.True(Click("btnLang6"));
			Assert.NotEqual("SETTINGS", tytul.text);
			Assert.NotEqual(chinski, tytul.text);
			// Language 6 gets text different from both English and the first Chinese, uses the
			// traditional Chinese font, shows logo 2, and is saved.
			Assert.Same(org.FontChinaTrad, tytul.bitmapFont);
			Assert.True(org.Loga[2].activeSelf && org.FlagiWBtn[6].activeSelf);
			Assert.Equal(6, PlayerPrefs.GetInt("WybranyJezyk"));
			Assert.True(Click("btnCloseLanguage"));
			Assert.Null(Host.Named("WindowsLanguage(Clone)"));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void M6_erase_resets_coins_and_level()
		{
			Host.Reset();
			PlayerPrefs.SetInt("TotalCoins", 900);
			PlayerPrefs.SetInt("LewelAchieved", 12);
			Scenes.Register();
			Host.LoadScene(0);
			Host.Run(0.5f);
			Assert.True(Click("Btn_EraseData"));
			Assert.True(Click("btnYesReset"));
			Assert.Null(Host.Named("WindowsDataErase(Clone)"));
			Assert.Equal(0, Org.instance.TotalCoins);
			Assert.Equal(0, Org.instance.LewelAchieved);
			// Erasing deletes the keys outright rather than zeroing them, while the saved language
			// stays 1.
			Assert.False(PlayerPrefs.HasKey("TotalCoins") || PlayerPrefs.HasKey("LewelAchieved"));
			Assert.Equal(1, PlayerPrefs.GetInt("WybranyJezyk"));
			Assert.Equal("0", IntManager.instance.TotalCoinsLabel.text);
			Assert.False(Host.Named("Przewijak_BronieMozeszKupic"));	// no entry affordable any more
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void M7_exit_window_quits_or_closes()
		{
			Scenes.Start();
			Host.Run(0.5f);
			Assert.True(Click("Btn_Exit"));
			Host.Run(0.6f);
			Transform okno = Host.Named("WindowsExit(Clone)").transform;
			// After opening and a further 0.6 s, the exit window has scaled to 0.9.
			Assert.Equal(0.9f, okno.localScale.x, 2);
			Assert.True(Click("btn_no_close"));
			Assert.Null(Host.Named("WindowsExit(Clone)"));
			// Closing with btn_no_close must not request quit; btnExit must.
			Assert.False(Application.QuitRequested);
			Assert.True(Click("Btn_Exit"));
			Assert.True(Click("btnExit"));
			Assert.True(Application.QuitRequested);

			Scenes.Start();
			Host.Run(0.5f);
			Host.Key(KeyCode.Escape);	// on the main page Escape asks the activity to exit
			Host.Frame();
			// Escape reaches the activity as an exitGame call and also requests quit.
			Assert.Contains("exitGame", AndroidDevice.Calls);
			Assert.True(Application.QuitRequested);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void M15_cheats_add_coins_and_districts()
		{
			Scenes.Start();
			Host.Run(0.5f);
			Assert.True(Click("Btn_Add100Coins"));
			Assert.True(Click("Btn_Add1District"));
			// The two cheat buttons write straight to PlayerPrefs, and the coin label follows.
			Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
			Assert.Equal(1, PlayerPrefs.GetInt("LewelAchieved"));
			Assert.Equal("100", IntManager.instance.TotalCoinsLabel.text);
			Assert.True(Click("btnDebugMoney"));
			Assert.True(Click("btnDebugLevel"));
			Assert.Equal(5100, Org.instance.TotalCoins);
			// btnDebugMoney adds 5000 to Org's coins without saving them, while btnDebugLevel
			// saves the level as 2.
			Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
			Assert.Equal(2, PlayerPrefs.GetInt("LewelAchieved"));
			Assert.Empty(Host.Errors);
		}
	}
}
