using UnityEngine;

public class Wykrywacz : MonoBehaviour {

	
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
            // Only layer-22 objects entering this trigger call Master.instance.isFire.
            if (other.gameObject.layer == 22)
            {



                Master.instance.isFire();
            }

       

        }
    }


}
