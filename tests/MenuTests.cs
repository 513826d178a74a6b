/*
 * Checks that the menu scene restores saved progress. Seeded PlayerPrefs keys must show up in Org
 * and IntManager fields, in the record labels and in both audio volumes. The opening animation
 * must leave the curtains and the UI camera on the main page. A reload with an old save that lacks
 * AchivZdobyte must rebuild the achievement array at 40 entries.
 */
using System.Linq;
using Play;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	public class MenuTests
	{
		[Fact]
		public void M1_menu_opens_with_saved_progress()
		{
			Host.Reset();
			PlayerPrefs.SetInt("TotalCoins", 1234);
			PlayerPrefs.SetInt("LewelAchieved", 13);
			PlayerPrefs.SetInt("ScoreRek", 77);
			PlayerPrefs.SetInt("DystansAchievedRek", 88);
			PlayerPrefs.SetInt("WylaczonySound", 1);
			PlayerPrefs.SetInt("WylMuze", 1);
			Scenes.Register();
			Host.LoadScene(0);
			Host.Run(0.5f);

			Assert.Equal(1234, Org.instance.TotalCoins);
			Assert.Equal(13, Org.instance.LewelAchieved);
			Assert.Equal("77", IntManager.instance.HighScoreRekord.text);
			Assert.Equal("88", IntManager.instance.DistanceRekord.text);
			Assert.Equal(0f, AudioListener.volume);
			Assert.Equal(0f, AudioManager.instance.GetComponent<AudioSource>().volume);
			Assert.Equal(0, IntManager.instance.PodStrona);
			Assert.Equal(3, IntManager.instance.IdStacja);

			// Clearing the label proves the following second of play writes it again from
			// TotalCoins.
			IntManager.instance.TotalCoinsLabel.text = "";
			Host.Run(1f);
			Assert.Equal("1234", IntManager.instance.TotalCoinsLabel.text);
			// After 1.5 s the second curtain rests at y 800, the first is hidden, and the UI
			// camera sits at 2000, the main page.
			Assert.Equal(800f, Org.instance.Zaslonki[1].localPosition.y, 1);
			Assert.False(Org.instance.Zaslonki[0].gameObject.activeSelf);
			Assert.Equal(2000f, IntManager.instance.CameraUI.transform.localPosition.y, 1);

			// A save from before the achievements (the item arrays, no achievement array) with 150 kills.
			PlayerPrefs.DeleteKey("AchivZdobyte");
			PlayerPrefs.SetInt("IlZabWrogow", 150);
			Host.LoadScene(0);
			Host.Frame();
			// The singleton must be the StoreManager from the reloaded scene and not one left from
			// the first load.
			Assert.Same(Host.Named("StoreManager").GetComponent<StoreManager>(), StoreManager.instance);
			Assert.Equal(40, StoreManager.instance.AchivZdobyte.Length);
			Assert.Empty(Host.Errors);
		}
	}
}
