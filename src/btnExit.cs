using UnityEngine;

public class btnExit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	

	/// <summary>
	/// Quits the application; has no effect in the editor.
	/// </summary>
	void OnClick () {
		Application.Quit();
	}
}
