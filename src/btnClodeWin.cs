using UnityEngine;

public class btnClodeWin : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	

	/// <summary>
	/// Closes the open windows through Master.
	/// </summary>
	void OnClick () {
	
		Master.instance.ZamknijOkna();
	}
}
