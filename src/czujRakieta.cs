using UnityEngine;

public class czujRakieta : MonoBehaviour {

    public GameObject Rak;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        // Any layer 14 entry activates Rak, and nothing here deactivates it.
        if(other.gameObject.layer == 14)
        {
            Rak.SetActive(true);
        }
    }
}
