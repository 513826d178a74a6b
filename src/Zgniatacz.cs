/*
 * When a layer 21 object enters while the player's OldVelY is below -35, its Items component gets
 * Dostalem(100) and liczba counts the hit.
 */
using UnityEngine;

public class Zgniatacz : MonoBehaviour {

    public int liczba;
    public CarControler PlayerSkr;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other != null)
        {
            if (other.gameObject.layer == 21)
            {

                // Only a fast downward hit counts: -40 qualifies, while -30 and exactly -35 do
                // not.
                if (PlayerSkr.OldVelY < -35.0f) {
                    Items PointSkr = other.GetComponent<Items>();
                    PointSkr.Dostalem(100);
                    liczba += 1;
                }
                
                     
            }

        }
    }
}
