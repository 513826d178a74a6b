/*
 * Acts as a trigger that hides any layer 17 object entering it, printing a fixed log line on every
 * trigger entry.
 */
using UnityEngine;

public class Rozw : MonoBehaviour
{
	void Start ()
    {
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        print("kioz");
        if (other.gameObject.layer == 17)
        {
            other.gameObject.SetActive(false);
        }
    }

}
