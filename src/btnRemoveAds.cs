/*
 * On click, asks Reklamy.instance to buy the product named by nazwa.
 */
using UnityEngine;

public class btnRemoveAds : MonoBehaviour {

	public string nazwa;
	void Start () {
	
	}

	void OnClick () {
		Reklamy.instance.Kup(nazwa);
		
		}
}
