/*
 * Passes this button's id to WinLAnguage.Wybrany when clicked.
 */
using UnityEngine;

public class btnLang : MonoBehaviour {

		public int id;
		public WinLAnguage WindLanguageSkr;
	void Start () {
	
	}
	
	void OnClick () {
	
			WindLanguageSkr.Wybrany (id);
	}
}
