/*
 * On click, calls Master's BtnClick, Koniec and ZamknijOkna in that order.
 */
using UnityEngine;

public class btnGoToMenu : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnClick () {
	Master.instance.BtnClick();
        Master.instance.Koniec();
        Master.instance.ZamknijOkna();
	}
}
