/*
 * Turns trans toward Master.instance.MiejsceBoom, flattened to z 0, each time it is spawned.
 */
using UnityEngine;

public class blodSkr : MonoBehaviour {
	
	public Transform trans;

	void OnSpawned() {

		//ustawienie kierunku punktu FN
		Vector3 targ = Master.instance.MiejsceBoom;
		targ.z = 0f;
		
		trans.LookAt(targ);
	}
}
