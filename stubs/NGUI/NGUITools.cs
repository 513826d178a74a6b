// Stands in for NGUI's NGUITools helper class (the members src calls).
using UnityEngine;

public static class NGUITools
{
	// A random integer from min to max, both included.
	public static int RandomRange (int min, int max)
	{
		if (min >= max) return min;
		return Random.Range(min, max + 1);
	}
}
