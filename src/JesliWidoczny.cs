/*
 * Sets Widoczny from Unity's visibility callbacks for this object's renderer.
 */
using UnityEngine;

public class JesliWidoczny : MonoBehaviour {

    public bool Widoczny;



    void OnBecameVisible()
    {
        Widoczny = true;
    }
    void OnBecameInvisible()
    {
        Widoczny = false;
    }
}
