/*
 * Switches to the bank view: opens the shop, sets BankTogle on and calls wLewo. It then closes
 * WindSkr and destroys this button.
 */
using UnityEngine;

public class btnMoreMoney : MonoBehaviour {
		public Window WindSkr;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnClick () {
		Debug.Log("btnMoreMoney");
		IntManager.instance.ShopButton();
		IntManager.instance.BankTogle.value =true;
		IntManager.instance.przeijakBank.wLewo();

		WindSkr.Close();		   
		Destroy(this.gameObject);
	}
}
