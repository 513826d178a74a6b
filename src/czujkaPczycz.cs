/*
 * Forwards hits to PRzyczSkr.Uszkodenie(id). Unlike the similar sensor in czuSmok, it stays active
 * and can report repeatedly.
 */
using UnityEngine;

public class czujkaPczycz : MonoBehaviour {

    public PrzyczepaKola PRzyczSkr;
    public int id;

    void OnTriggerEnter2D(Collider2D other)
    {
        // A layer 14 body counts only above car OldVel 20, and layer 9 counts always.
        if (other != null && other.gameObject.layer == 14 && other.gameObject.GetComponent<Rigidbody2D>() != null && CarControler.instance.OldVel.magnitude > 20f)
        {
            PRzyczSkr.Uszkodenie(id);
        }
        else if (other != null && other.gameObject.layer == 9)
        {
             PRzyczSkr.Uszkodenie(id);
        }

    }

}
