using UnityEngine;

public class btnYesReset : MonoBehaviour {
	
		public Window WindSkr;
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Wipes saved data, shows the erased coins and store, closes the window and removes this button.
	/// </summary>
	void OnClick () {
		Org.instance.DataDelate();
		IntManager.instance.UpdateTotalCoin();
		WindSkr.Close();		   
		Destroy(this.gameObject);
	
	}
}
