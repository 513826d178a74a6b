using UnityEngine;

public class btnYesReset : MonoBehaviour {
	
		public Window WindSkr;
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Wipes saved data, closes the window and removes this button.
	/// </summary>
	void OnClick () {
		Org.instance.DataDelate();
		WindSkr.Close();		   
		Destroy(this.gameObject);
	
	}
}
