/*
 * Hides this object when a layer 14 object hits it from more than one unit to its left.
 */
using UnityEngine;

public class Wrog1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
	}

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other != null)
        {
            if (other.gameObject.layer == 14)
            {
                Vector3 tmp = other.gameObject.transform.position;
                // Example: with this object at x 5, a hitter at x 3.9 hides it, but one at x 4
                // does not.
                if ((tmp.x + 1.0f)<transform.position.x)
                {
                    gameObject.SetActive(false);
                }

            }
        }
    }

}
