// Replaces ExtRandom<T> (Asset Store random helpers), drawing from UnityEngine.Random.
using System.Collections.Generic;

public static class ExtRandom<T>
{
	// A coin flip.
	public static bool SplitChance()
	{
		return UnityEngine.Random.Range(0, 2) == 0;
	}

	// True with the odds chance : against, e.g. Chance(30, 70) is true 30% of the time.
	public static bool Chance(int chance, int against)
	{
		int total = chance + against;
		if (chance <= 0 || total <= 0) return false;
		return UnityEngine.Random.Range(0, total) < chance;
	}

	// One element picked uniformly.
	public static T Choice(IList<T> items)
	{
		return items[UnityEngine.Random.Range(0, items.Count)];
	}

	// One element picked with the odds of its weight (weights[i] for items[i]; negatives count as 0).
	public static T WeightedChoice(IList<T> items, IList<int> weights)
	{
		int total = 0;
		for (int i = 0; i < items.Count; i++)
			if (weights[i] > 0) total += weights[i];
		if (total <= 0)
			return Choice(items);
		int roll = UnityEngine.Random.Range(0, total);
		for (int i = 0; i < items.Count; i++)
		{
			if (weights[i] <= 0) continue;
			if (roll < weights[i]) return items[i];
			roll -= weights[i];
		}
		return items[items.Count - 1];
	}
}
