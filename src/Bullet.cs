/*
 * Moves the object forward along its local z axis at 0.8 units per second, and destroys it once
 * two real-time seconds have passed since Start.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {
	private float startTime;
	
	void Start () {
		
		startTime = Time.realtimeSinceStartup;	
	}
	
	void Update () {
		
		if ((Time.realtimeSinceStartup-startTime) >= 2) {
			
			Destroy(this.gameObject);
		}
		else {
			
			this.transform.Translate(new Vector3(0,0,1)*0.8f*Time.deltaTime);
		}
	}
}
