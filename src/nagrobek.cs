/*
 * Each time it is enabled, it launches upward at speed 15 and plays a pop sound. Collisions play a
 * stone sound at a random pitch, at most once every 0.5 seconds, gated by the poczkaj flag.
 */
using UnityEngine;
using System.Collections;

public class nagrobek : MonoBehaviour {

    private bool poczkaj = false;

	// Use this for initialization
	void Start () {
	
	}

    void OnEnable()
    {

        // Deactivation stops running coroutines, which could leave the flag true, so it is cleared
        // on every enable.
        poczkaj = false;
        GetComponent<Rigidbody2D>().velocity = new Vector3(0,15);
        AudioManager.instance.Audio4S(Master.instance.Audio_POP,1f);
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (poczkaj == false)
        {
            StartCoroutine(Pocz());
            AudioManager.instance.Audio3FromString("Stone", UnityEngine.Random.Range(0.89f, 1.23f), 1f);
        }
    }

    IEnumerator Pocz()
    {
        poczkaj = true;
        yield return new WaitForSeconds(0.5f);
        poczkaj = false;

    }
}
