/*
 * Records the local position and rotation of every Rigidbody2D found under this object (the object
 * included) once, on the first Awake, and on each OnSpawned puts those bodies back in that pose
 * with their motion cleared.
 */
using UnityEngine;
using System.Collections.Generic;

public class Meble : MonoBehaviour{


	public Transform[] ChildMeblTemp;
	public List<Transform> ChildMebl;
	public Vector3[] poz;
	public Vector3[] rot;


	public bool pierwszyRaz;

	
	void Awake(){
		// The flag limits the capture to one run, so later Awake calls do not record a pose that
		// was already disturbed.
		if(!pierwszyRaz){
			pierwszyRaz = true;
			ChildMeblTemp = GetComponentsInChildren<Transform>(); 	//Znajdź wszystkie obiekty rekurencyje od obecnego
			foreach(Transform o in ChildMeblTemp){ //Dla każdego obiektu
				if(o.GetComponent<Rigidbody2D>() != null){ 	//Jeżeli posiadają ph na sobie
					ChildMebl.Add(o);
				}
			}

			// poz and rot run parallel to ChildMebl, so index x in each array refers to the same
			// body.
			poz = new Vector3[ChildMebl.Count];
			rot = new Vector3[ChildMebl.Count];
			
			int x = 0;
			foreach(Transform mebel in ChildMebl){
			poz[x] = mebel.localPosition;
			rot[x] = mebel.localEulerAngles;
			x ++;
		}
		}
	}
	
	void OnSpawned(){
		if(pierwszyRaz){
		int x = 0;
		foreach(Transform mebel in ChildMebl){
			mebel.GetComponent<Rigidbody2D> ().velocity = Vector3.zero;
			mebel.GetComponent<Rigidbody2D> ().angularVelocity = 0;
			mebel.transform.localPosition = poz[x];
			mebel.transform.localEulerAngles = rot[x];
			x ++;
		}
		}
	}
	
}
