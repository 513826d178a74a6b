/*
 * Handles collisions by logging the other object's name and impact speed for any hit above 1, and
 * hiding layer 17 objects hit at above 5.
 */
using UnityEngine;

public class RozwVelocity : MonoBehaviour
{
	void Start ()
    {
	}

    void Update()
    {

    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.relativeVelocity.magnitude > 1)
        {
            print(collision.gameObject.name + collision.relativeVelocity.magnitude);
        }

        // A layer 17 hit at speed 3 is logged but leaves the object active.
        if (collision.relativeVelocity.magnitude > 5 && collision.gameObject.layer == 17)
        {
            collision.gameObject.SetActive(false);
        }
    }
}
