using UnityEngine;
using PathologicalGames;

/// <summary>
/// The coin that flies over the UI to the coin counter. Bonus_1 (a smash's payout) and CoinParticle
/// spawn it in pool "UI" after leaving the amount in LewelSpawn.KasaDoPrzekaz; it takes the amount,
/// flies to LewelSpawn.PlayerScreenPoz and pays it into Master.Coins when it gets there.
/// </summary>
public class MonetaUI : MonoBehaviour {

	int kasa;

	void OnSpawned () {
		kasa = LewelSpawn.instance.KasaDoPrzekaz;
		Go.defaultEaseType = GoEaseType.QuadIn;
		Go.to(transform, 0.6f, new GoTweenConfig().position(LewelSpawn.instance.PlayerScreenPoz).onComplete(c => Doleciala()));
	}

	void Doleciala () {
		Master.instance.Coins += kasa;
		PoolManager.Pools["UI"].Despawn(transform);
	}
}
