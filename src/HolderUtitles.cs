/*
 * Keeps a stack of held utility ids in CoMam, with a count per id in IleTegoMam. Adding an id
 * moves it to the end of the list and makes it current. Pressing fires the current id through
 * Master and consumes one. When a count reaches zero, the holder shows the next most recent item
 * or hides itself when the list is empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class HolderUtitles : MonoBehaviour {

	public int id;
	public List<int> CoMam;
	public int[] IleTegoMam;
	public GameObject[] Ikonki;
	public UILabel Ile;
	
	public static HolderUtitles instance;
	
	void Awake()
	{
		instance = this;
		if (CoMam.Count == 0) {
			gameObject.SetActive(false);
		}
	}
	
	void OnPress(bool isPress)
	{
		if (isPress == true)
		{
			Master.instance.FireUtitiles(id);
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
			// Removing the id and adding it again moves it to the end of the list, so the last
			// entry stays the most recently added item.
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
				// The label appears only for counts above one, so a single item shows no number.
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
		if (IleTegoMam [i] <= 0) {
			Ikonki [i].SetActive (false);
			CoMam.Remove (i);
			if (CoMam.Count > 0) {
				// The fallback is the last list entry, which is the most recently added item still
				// held.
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
