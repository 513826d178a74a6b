/*
 * Moves the object along its local x by speed per second and puts it back at its start once its
 * world x drops below X.
 */
using UnityEngine;

public class chmurki : MonoBehaviour {
			private Transform trans;
		
	public float X=-100;
	public float speed = 10f;
	private Vector3 StartPoz;	
	void Start () {
		trans=transform;
		StartPoz=trans.position;
		
	}
	
	
		void Update () {
        trans.Translate(new Vector3(speed * Time.deltaTime, 0, 0));
		if(X>trans.position.x){
			trans.position=StartPoz;
			
		}
		}
}
