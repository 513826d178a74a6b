/*
 * Keeps a stack of held item ids in CoMam, with a count per id in IleTegoMam. Only the icon for
 * the current id is shown, and its count appears only when above one. Pressing the holder fires
 * the current item through PlayerClass and consumes one. The count for item 0 is also saved to
 * StoreManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class HolderUtit_Baza : MonoBehaviour {
	public int id;
	public List<int> CoMam;
	public int[] IleTegoMam;
	public GameObject[] Ikonki;
	public UILabel Ile;

	public static HolderUtit_Baza instance;

	void Awake()
	{
		instance = this;
		// With nothing held, the holder starts hidden, and Dodaj shows it again.
		if (CoMam.Count == 0) {
			gameObject.SetActive(false);
		}
	}

	void OnPress(bool isPress)
	{
	    if (isPress == true)
		{
			PlayerClass.instance.FireUtitiles(id);
            consume(id);
		}
    }

	public void Dodaj(int i) {
		if (gameObject.activeSelf == false) {
			Wlacz ();
		}
		// IleTegoMam and Ikonki are indexed by item id, so i must be a valid index into both.
		IleTegoMam [i]++;
		int indeks = 0;
		bool mam = false;
		foreach (int o in CoMam) {
			if (o == i) {
				mam = true;
				break;
			}
			indeks++;
		}
		if (mam == false) {
			CoMam.Add (i);
			Odswiez (i);
			id = i;
		} else {
			// The id is moved to the end of the list, so the last entry is always the most
			// recently added item. Example: [2,5] with Dodaj(2) becomes [5,2].
			int a = CoMam [indeks];
			CoMam.Remove (a);
			CoMam.Add (a);
			Odswiez (a);
			id = a;
		}
	}
	
	void Odswiez(int i)
	{
		for (int y = 0; y < Ikonki.Length; y++) {
			if (i == y) {
				Ikonki [y].SetActive (true);
				// A count of 1 hides the label, while a count of 3 shows "3".
				if (IleTegoMam [y] > 1) {
					Ile.gameObject.SetActive (true);
					Ile.text = IleTegoMam [y].ToString ();
				} else {
					Ile.gameObject.SetActive (false);
				}
			} else {
				Ikonki [y].SetActive (false);
			}
		}
	}

    void consume(int i)
    {
		IleTegoMam [i]--;
		if (i == 0) {
			// Only item 0's count is copied into StoreManager and saved after each use.
			StoreManager.instance.DetalicznyItems[0] = instance.IleTegoMam[0];
			Save.SaveIntArray("DetalicznyItems", StoreManager.instance.DetalicznyItems);
		}
		if (IleTegoMam [i] <= 0) {
			Ikonki [i].SetActive (false);
			CoMam.Remove (i);
			if (CoMam.Count > 0) {
				// When an item runs out, the holder falls back to the most recently added item
				// still held, or hides itself if none remain.
				id = CoMam [CoMam.Count - 1];
				Odswiez (id);
			} else if (CoMam.Count == 0) {
				print ("IIAAAAAAAAAAaaaaaa'''''''''''''''''''");
				Wylacz ();
			}
		} else if (IleTegoMam [i] > 1) {
			Ile.gameObject.SetActive (true);
			Ile.text = IleTegoMam [i].ToString ();
		} else {
			Ile.gameObject.SetActive (false);
		}
	}

	void Wlacz()
	{
		gameObject.SetActive (true);
	}

	void Wylacz()
	{
		gameObject.SetActive (false);
	}
}
