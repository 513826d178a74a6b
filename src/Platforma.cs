using UnityEngine;

public class Platforma : MonoBehaviour {

	public BoxCollider2D Kolider;
	// Use this for initialization
	void Start () {
		// Starts as a trigger so things pass through; becomes solid after layer 14 enters.
		Kolider.isTrigger=true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		print("AAaaaa");
		if(other.gameObject.layer==14){
			Kolider.isTrigger=false;
		}
	}
}
