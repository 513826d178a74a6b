using UnityEngine;

public class BtnIntro : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Loads the scene at build index 2.
	/// </summary>
	void OnClick () {
	
		Application.LoadLevel(2);
	}
}
