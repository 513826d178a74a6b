using UnityEngine;

/// <summary>
/// Reads what Save wrote. A value never saved loads as 0 or false; an array never saved loads as
/// null, which StoreManager takes for a first run.
/// </summary>
public static class Load
{
	public static int LoadInt(string klucz)
	{
		return PlayerPrefs.GetInt(klucz);
	}

	public static bool LoadBool(string klucz)
	{
		return PlayerPrefs.GetInt(klucz) == 1;
	}

	public static int[] LoadIntArray(string klucz)
	{
		if (!PlayerPrefs.HasKey(klucz)) return null;
		string s = PlayerPrefs.GetString(klucz);
		if (s.Length == 0) return new int[0];
		string[] czesci = s.Split(',');
		int[] t = new int[czesci.Length];
		for (int i = 0; i < czesci.Length; i++) t[i] = int.Parse(czesci[i]);
		return t;
	}

	public static bool[] LoadBoolArray(string klucz)
	{
		int[] t = LoadIntArray(klucz);
		if (t == null) return null;
		bool[] b = new bool[t.Length];
		for (int i = 0; i < t.Length; i++) b[i] = t[i] == 1;
		return b;
	}
}
