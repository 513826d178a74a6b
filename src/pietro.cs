using UnityEngine;

public class pietro : MonoBehaviour {

	/// <summary>
	/// Data holder only: spawn transforms assigned in the inspector.
	/// </summary>
	public Transform[] WrogSpam;
	public Transform[] UfoSpam;
	
	
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
