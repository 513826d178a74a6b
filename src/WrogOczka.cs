/*
 * Trigger on one side of a Wrog: a layer 14 entrant calls WylOczkoR if IamRight is set, otherwise
 * WylOczkoL.
 */
using UnityEngine;

public class WrogOczka : MonoBehaviour {
  
    public Wrog WrogSkr;
    /// <summary>
    /// Set per instance to choose which of the two Wrog methods this trigger calls.
    /// </summary>
    public bool IamRight;

	// Use this for initialization
	void Start () {

	}
	
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other != null)
        {
            if (other.gameObject.layer == 14)
            {//postac
                if (!IamRight)
                {
                    WrogSkr.WylOczkoL();
                }
                else
                {
                    WrogSkr.WylOczkoR();
                }
            }
        }
    }

}
