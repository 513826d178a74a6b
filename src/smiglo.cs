/*
 * While active, flips the object between 0 and 180 degrees around local Y every 0.1 seconds. Each
 * enable starts the loop afresh.
 */
using UnityEngine;
using System.Collections;

public class smiglo : MonoBehaviour {

    public Transform Trans;
	void Awake () 
    {
        Trans = transform;
	}
	void OnEnable () {
        StartCoroutine(Obracaj());
	}
    IEnumerator Obracaj()
    {
        // Deactivating the object also stops this coroutine, and the next OnEnable starts a new
        // one.
        while (gameObject.activeSelf)
        {
            yield return new WaitForSeconds(0.1f);
            Trans.localEulerAngles = new Vector3(Trans.localEulerAngles.x, 0, Trans.localEulerAngles.z); ;
            yield return new WaitForSeconds(0.1f);
            Trans.localEulerAngles = new Vector3(Trans.localEulerAngles.x, 180, Trans.localEulerAngles.z); ;
        }
    }
}
