/*
 * Reports its id to SmokSkr.Uszkodenie and then deactivates itself when a qualifying collider
 * enters.
 */
using UnityEngine;

public class czuSmok : MonoBehaviour {

    public smok SmokSkr;
    public int id;

    void OnTriggerEnter2D(Collider2D other)
    {
        // A layer 14 body with a Rigidbody2D counts only while the car's OldVel exceeds 20. Ids 0
        // and 1 skip that check through the next branch, and layer 9 counts for any id.
        if (other != null && other.gameObject.layer == 14 && other.gameObject.GetComponent<Rigidbody2D>() != null && CarControler.instance.OldVel.magnitude > 20f && id!=0)
        {
            SmokSkr.Uszkodenie(id);
            this.gameObject.SetActive(false);
        }
        else if (other != null && other.gameObject.layer == 14 && (id==0 || id == 1))
        {
            SmokSkr.Uszkodenie(id);
            this.gameObject.SetActive(false);
        }
        else if(other != null &&  other.gameObject.layer == 9)
        {
            SmokSkr.Uszkodenie(id);
            this.gameObject.SetActive(false);
        }


    }
}
