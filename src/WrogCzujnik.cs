/*
 * Trigger sensor that calls Gin on the linked Wrog for any layer 14 entrant, or for a layer 20
 * entrant above the Wrog whose name parses to over 1.
 */
using UnityEngine;

public class WrogCzujnik : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
    
    public Wrog WrogSkr;

    void OnTriggerEnter2D(Collider2D other)
    {

     
        if (other.gameObject.layer == 14)
        {//postac
            WrogSkr.Gin();
        }
        else if (other.gameObject.layer == 20)
        {//cialo
            // The entrant's name must hold a number; float.Parse throws on any other name, ending
            // the handler.
            float masa=float.Parse(other.gameObject.name);
            if (masa > 1)
            {
                if (other.transform.position.y > WrogSkr.transform.position.y) {
                    WrogSkr.Gin();
                }
            }
                      
        }                     
    }
    
}
