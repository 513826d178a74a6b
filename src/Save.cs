using UnityEngine;

/// <summary>
/// Writes progress to PlayerPrefs and saves it at once. Arrays are kept as one comma-separated
/// string under their key; bools as 1 or 0.
/// </summary>
public static class Save
{
	public static void SaveInt(string klucz, int wartosc)
	{
		PlayerPrefs.SetInt(klucz, wartosc);
		PlayerPrefs.Save();
	}

	public static void SaveBool(string klucz, bool wartosc)
	{
		SaveInt(klucz, wartosc ? 1 : 0);
	}

	public static void SaveIntArray(string klucz, int[] tablica)
	{
		PlayerPrefs.SetString(klucz, string.Join(",", tablica));
		PlayerPrefs.Save();
	}

	public static void SaveBoolArray(string klucz, bool[] tablica)
	{
		int[] t = new int[tablica.Length];
		for (int i = 0; i < tablica.Length; i++) t[i] = tablica[i] ? 1 : 0;
		SaveIntArray(klucz, t);
	}

	public static void DeleteAll()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
	}
}
