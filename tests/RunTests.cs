/*
 * Each test drives a scene run through Host and checks the state it leaves behind. Gra resets
 * Host, seeds the tutorial flag and the coin purse in PlayerPrefs, then loads scene 1 and runs it
 * for 1.5 s. The death tests lower the car's life so the next hit kills it. Zgin then lets frames
 * pass until Master reports death. Every test ends by asserting that Host logged no errors.
 */
using System.Linq;
using Play;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class RunTests
	{
		static bool Click(string name) { return Host.Click(Host.Named(name)); }

		/// <summary>Scene 1 straight away, the first-run tutorial already seen.</summary>
		static void Gra(int coins = 0)
		{
			Host.Reset();
			PlayerPrefs.SetInt("Tut1", 1);
			// The purse that revive draws from: with 600 coins a revive leaves 100, and with 100
			// coins the too-few-coins window opens instead.
			PlayerPrefs.SetInt("TotalCoins", coins);
			Scenes.Register();
			Host.LoadScene(1);
			Host.Run(1.5f);
		}

		/// <summary>Runs until the next hit the run deals (a soldier's shot, a quarter point) kills the car.</summary>
		static void Zgin()
		{
			// Do advances frames until the condition holds or Time.time passes 40 s, then asserts
			// it, so a death that never comes fails the test.
			RunPrzeszkodyTests.Do(() => Master.instance.JestemMartwy);
		}

		[Fact]
		public void M14_start_button_plays_the_intro_once_then_the_run()
		{
			Scenes.Start();
			Host.Run(1f);
			Assert.True(Click("BtnStart"));
			Host.Run(0.45f);
			Assert.True(Org.instance.Zaslonki[1].localPosition.y < 0);
			Host.Run(0.35f);
			// The first start plays the intro and saves CzyGrPieRaz. A later start goes straight
			// to level 1, so one movie stays listed, while BtnIntro plays the intro again.
			Assert.Equal(new[] { "ii.mp4" }, Handheld.PlayedMovies);
			Assert.Equal(1, Application.loadedLevel);
			Assert.True(Load.LoadBool("CzyGrPieRaz"));
			Host.Run(1f);
			Assert.NotNull(CarControler.instance);

			Host.LoadScene(0);
			Host.Run(1f);
			Click("BtnStart");
			Host.Run(1f);
			Assert.Equal(1, Application.loadedLevel);
			Assert.Single(Handheld.PlayedMovies);

			Host.LoadScene(0);
			Host.Run(0.5f);
			Click("BtnIntro");
			Host.Run(0.1f);
			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal(2, Handheld.PlayedMovies.Count);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void R5_hits_death_and_revive_with_and_without_coins()
		{
			// The first soldier's shot costs a quarter point, on the life bar too.
			Gra(600);
			// One shot of 0.25 takes 10 to 9.75, and the bar shows life over 10: 9.75 / 10 =
			// 0.975.
			Assert.Equal(9.75f, Master.instance.Life);
			Assert.Equal(0.975f, Lives.instance.GetComponent<UISprite>().fillAmount, 3);
			// At 0.25 life the next soldier's shot is lethal.
			Master.instance.Life = 0.25f;
			float y = Master.instance.Player.position.y;
			Zgin();
			Host.Run(1.2f);
			Assert.True(Master.instance.Player.position.y > y + 2); // thrown up
			Assert.NotNull(Revive.instance);

			Assert.True(Click("Revieve(Clone)"));
			Assert.Equal(100, Org.instance.TotalCoins);
			Assert.Equal(100, Load.LoadInt("TotalCoins"));
			RunPrzeszkodyTests.Do(() => !Master.instance.JestemMartwy);
			Assert.Equal(10f, Master.instance.Life);
			Assert.Equal("Car", Master.instance.Player.name);

			// The second death offers nothing more: the run ends and the menu opens on the results.
			Master.instance.Life = 0.25f;
			Zgin();
			Host.Run(3f);
			Assert.Equal(0, Application.loadedLevel);
			Assert.Equal(1, IntManager.instance.PodStrona);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void R5_too_few_coins_open_the_window_and_the_countdown_ends_the_run()
		{
			Gra(100);
			Master.instance.Life = 0.25f;
			Zgin();
			Host.Run(1.2f);
			// With only 100 coins the revive click opens WinZaMaloK showing the purse untouched;
			// closing it lets the countdown end the run.
			Click("Revieve(Clone)");
			Assert.NotNull(WinZaMaloK.instance);
			Assert.Equal("100", WinZaMaloK.instance.TotalCoinsLab.text);
			Assert.Equal(100, Org.instance.TotalCoins);
			Assert.True(Click("BtnClosZaMKasy"));
			Host.Run(5f);
			Assert.Equal(0, Application.loadedLevel);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void R5_single_use_revive_and_vest_are_used_up()
		{
			Host.Reset();
			bool[] items = new bool[40];
			items[0] = true;
			items[3] = true;
			RunPrzeszkodyTests.Zapis(items, 0);
			PlayerPrefs.SetInt("Tut1", 1);
			Scenes.Register();
			Host.LoadScene(1);
			Host.Run(1.5f);
			// The vest halves each hit: a soldier's shot takes the last eighth of a point.
			Master.instance.TLife = 0.125f;
			// Save items 0 and 3 are set. With the halved hit, 0.125 is the last of the life, and
			// the car comes back without the revive window while both single-use flags are
			// cleared.
			Zgin();
			Host.Run(1.2f);
			Assert.True(Revive.instance == null);
			Assert.False(Load.LoadBoolArray("SingleUseIrems")[0]);
			Assert.False(Load.LoadBoolArray("SingleUseIrems")[3]);
			RunPrzeszkodyTests.Do(() => !Master.instance.JestemMartwy);
			Assert.Equal(10f, Master.instance.Life);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void R7_pause_resumes_and_goes_back_to_the_menu()
		{
			Gra();
			Host.Key(KeyCode.Escape);
			Host.Frame();
			Assert.Equal(0f, Time.timeScale);
			Assert.True(Master.instance.inPauza);
			float x = CarControler.instance.trans.position.x;
			Host.Run(0.5f);
			Assert.Equal(x, CarControler.instance.trans.position.x);

			Assert.True(Click("btnPauzaOff"));
			Host.Frame();
			Assert.Equal(1f, Time.timeScale);
			Assert.Null(Host.Named("WindowPauza(Clone)"));
			Host.Run(0.5f);
			Assert.True(CarControler.instance.trans.position.x > x);

			Assert.True(Click("btnPauza"));
			Assert.True(Click("btnGoToMenu"));
			Host.Run(1.5f);
			Assert.Equal(0, Application.loadedLevel);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void M13_results_add_the_run_to_the_totals()
		{
			// The run's coins come from its smashes.
			Gra(1000);
			RunPrzeszkodyTests.Do(() => Master.instance.Coins > 0);
			Host.Run(2f);
			int monety = Master.instance.Coins;
			// The first Escape pauses and the second, a frame later, ends the run and opens the
			// menu on its results.
			Host.Key(KeyCode.Escape);
			Host.Frame();
			Host.Key(KeyCode.Escape);
			Host.Run(1.5f);

			Assert.Equal(0, Application.loadedLevel);
			Assert.Equal(1, IntManager.instance.PodStrona);
			Assert.Equal(1000 + monety, Org.instance.TotalCoins);
			Assert.Equal(1000 + monety, Load.LoadInt("TotalCoins"));
			Host.Run(5f);
			Assert.True(Org.DystansAchieved > 10);
			Assert.Equal(Org.DystansAchieved, Load.LoadInt("DystansAchievedRek"));
			Assert.Equal(monety.ToString(), IntManager.instance.KasaLabel.text);
			Assert.Equal((1000 + monety).ToString(), IntManager.instance.TotalCoinsLabel.text);
			Assert.Equal(monety, Load.LoadInt("ScoreRek"));
			Assert.Empty(Host.Errors);
		}
	}
}
