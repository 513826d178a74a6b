/*
 * At start, shows the SpritBrzuch renderer and hides this object's own renderer, swapping the two
 * only when a store flag is set.
 */
using UnityEngine;

public class Kamizelka : MonoBehaviour {


	public GameObject SpritBrzuch;
	public GameObject Kamielka;
	
	// Use this for initialization
	void Start () {
		Kamielka = this.gameObject;


		SpritBrzuch.GetComponent<Renderer>().enabled = true;
		Kamielka.GetComponent<Renderer>().enabled = false;

		// The flag is read at the index given by the Store.Skila enum value; when true,
		// Master.instance.KamiezlkaKul is also set.
		if(StoreManager.instance.SingleUseIrems[(int)Store.Skila] == true )
		{
			Master.instance.KamiezlkaKul = true;
			SpritBrzuch.GetComponent<Renderer>().enabled = false;
			Kamielka.GetComponent<Renderer>().enabled = true;

		}


		



	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
