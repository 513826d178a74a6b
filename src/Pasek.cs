/*
 * Plays the success sound 0.3 seconds after start, and Koniec destroys the object after the
 * current frame ends and one more frame passes.
 */
using UnityEngine;
using System.Collections;

public class Pasek : MonoBehaviour {

	IEnumerator Start () {
		yield return new WaitForSeconds(0.3f);
		AudioManager.instance.Audio1S(Master.instance.Audio_Success,1);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void Koniec(){
		StartCoroutine(KoniecE());
	}

	IEnumerator KoniecE(){
		yield return new WaitForEndOfFrame();
		yield return null;
		Destroy(gameObject);
	}
}
