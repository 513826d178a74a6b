/*
 * Raises the wykryto event when a layer 14 object enters the trigger; with no subscribers, the
 * null check skips it.
 */
using UnityEngine;

public class wykyrwacz : MonoBehaviour {

    public int Layery;

    public delegate void Wykryto();

    public event Wykryto wykryto;

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other != null)
        {
            if (other.gameObject.layer == 14)
            {

                if (wykryto != null)
                {
                    wykryto();
                }
            }

        }
    }
}
