/*
 * On a layer 9 trigger contact, sets Master's colour, spawns pooled particles, hides itself and
 * plays a glass sound.
 */
using UnityEngine;

public class okna : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other != null)
        {
            if (other.gameObject.layer == 9)
            {
                Master.instance.KolorSkrawkow = new Color(0.2f, 0.8f, 2, 0.8f);

                PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki, transform.position, Quaternion.identity);

                // Deactivating the object stops any further triggers until it is reactivated.
                gameObject.SetActive(false); AudioManager.instance.Audio2S(Master.instance.Audio_GlassBreak, Random.Range(0.98f, 1.63f), 0.4f);
            }
        }
    }
}
