/*
 * Drives the menu store through the Play test host and checks coins, labels and the StoreManager
 * arrays. Each test resets the host, seeds TotalCoins in PlayerPrefs, registers and loads scene 0,
 * waits for the opening animation, then clicks named UI objects. The first test buys, equips,
 * scrolls, fails an unaffordable nitro purchase and reloads both scenes to check what was saved.
 * The second buys a hair style and a vest and follows them into the run.
 */
using System.Linq;
using Play;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MenuSklepTests
	{
		/// <summary>
		/// The failure message is the object name, and the single frame lets the click's effects
		/// land before the next assertion.
		/// </summary>
		static void Klik(string name) { Assert.True(Host.Click(Host.Named(name)), name); Host.Frame(); }

		[Fact]
		public void M8_store_buys_and_equips_with_coins()
		{
			Host.Reset();
			// Coins must be saved after Host.Reset and before the scene loads, so the menu reads
			// 2000 on start.
			PlayerPrefs.SetInt("TotalCoins", 2000);
			Scenes.Register();
			Host.LoadScene(0);
			Host.Run(1.5f);
			Przewijak bronie = Host.Named("Przewijak_Bronie").GetComponent<Przewijak>();
			Assert.Equal("2", bronie.MozeszKupicLabel.text);
			Klik("Pojazd11/Btn");	// a car: bought and equipped in place of the first
			// Skip(10).Take(2) reads EquipItems entries 10 and 11, where the bought car becomes 1
			// and the other 2.
			Assert.Equal(new[] { 1, 2 }, StoreManager.instance.EquipItems.Skip(10).Take(2));

			Klik("Bron1/Btn");
			Klik("Odblok0/Btn");
			Klik("Czapka1/Btn");
			// From 2000 to 100, the four purchases cost 1900 together in this setup.
			Assert.Equal(100, Org.instance.TotalCoins);
			Assert.Equal("100", IntManager.instance.TotalCoinsLabel.text);
			Assert.Equal("200", Host.Named("Bron1Cena").GetComponent<UILabel>().text);
			// With only 100 coins left, the weapons strip hides its affordable-count label.
			Assert.False(bronie.MozeszKupicLabel.gameObject.activeSelf);
			Assert.Equal(new[] { 1, 2 }, StoreManager.instance.EquipItems.Take(2));
			Klik("Czapka0/BtnEquip");
			Assert.Equal(new[] { 2, 1 }, StoreManager.instance.EquipItems.Take(2));
			// Once Czapka0 is equipped, a second click on its equip button is expected not to
			// register.
			Assert.False(Host.Click(Host.Named("Czapka0/BtnEquip")));

			Klik("Przewijak_Bronie/wPrawo");
			Host.Run(1.2f);
			// After the 1.2 s slide the weapon strip has moved 500 units left, and Bron1's button
			// is gone from view.
			Assert.Equal(-500f, bronie.Tasma.localPosition.x, 1);
			Assert.Null(Host.Named("Bron1/Btn"));
			Assert.StartsWith(Org.instance.Teksty[3] + " 3", Host.Named("Bron2DostepneOd").GetComponent<UILabel>().text);

			Klik("Nitro1/Btn");
			Assert.Equal(100, Org.instance.TotalCoins);
			// At 100 coins the nitro buy is refused: no coins are taken, and its single-use flag
			// stays false.
			Assert.False(StoreManager.instance.SingleUseIrems[1]);
			Assert.Equal("100", Host.Named("ZaMaloKTotalCoins").GetComponent<UILabel>().text);
			Klik("Nitro1/Btn");
			Klik("btn_no_close");
			Host.Run(0.5f);
			Assert.Single(Object.FindObjectsOfType<WinZaMaloK>());
			Klik("btnMoreMoney");
			Host.Run(0.5f);
			Assert.Null(Host.Named("WinZaMaloK(Clone)"));
			// btnMoreMoney closes the window and opens page 2 with the bank toggle on.
			Assert.Equal(2, IntManager.instance.PodStrona);
			Assert.True(IntManager.instance.BankTogle.value);

			// Reloading scene 0 checks that the purchases and the swapped equip order were saved.
			Host.LoadScene(0);
			Host.Frame();
			Assert.Equal(100, Org.instance.TotalCoins);
			Assert.Equal(1, StoreManager.instance.UpgrateItems[1]);
			Assert.True(StoreManager.instance.UnlockablesItems[0]);
			Assert.Equal(new[] { 2, 1 }, StoreManager.instance.EquipItems.Take(2));
			Host.LoadScene(1);
			Host.Frame();
			Assert.Equal("Auto1(Clone)", CarControler.instance.transform.parent.name);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void M8_bought_hair_and_vest_show_in_the_run()
		{
			Host.Reset();
			PlayerPrefs.SetInt("TotalCoins", 1250);
			Scenes.Register();
			Host.LoadScene(0);
			Host.Run(1.5f);
			Klik("Przewijak_Postac/wPrawo");
			Host.Run(1.2f);
			Klik("Czapka2/Btn");
			Klik("Kamizelka3/Btn");

			// In the run the driver wears the hat and the vest, which halves the first soldier's shot.
			PlayerPrefs.SetInt("Tut1", 1);
			Host.LoadScene(1);
			Host.Run(0.5f);
			Transform kierowca = CarControler.instance.Kontener;
			Wlosy wlosy = kierowca.GetComponentInChildren<Wlosy>();
			Assert.Equal(new[] { 2 }, Enumerable.Range(0, 9).Where(i => wlosy.Obj_Wlosy[i].activeSelf));
			Kamizelka vest = kierowca.GetComponentInChildren<Kamizelka>();
			Assert.True(vest.GetComponent<Renderer>().enabled);
			Assert.False(vest.SpritBrzuch.GetComponent<Renderer>().enabled);
			while (Master.instance.Life == 10 && Time.time < 5) Host.Frame();
			// 10 minus 0.125 is 9.875, so the halved shot is 0.125 and the unhalved shot would be
			// 0.25.
			Assert.Equal(9.875f, Master.instance.Life);
			Assert.Empty(Host.Errors);
		}
	}
}
