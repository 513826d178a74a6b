/*
 * Acts as a trigger that destroys debris-type objects. Layer 17 objects are hidden and replaced by
 * debris without sound, and layer 23 objects also get a random break sound.
 */
using UnityEngine;

public class RozwalaczKill : MonoBehaviour
{
	void Start ()
    {
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        // Solid layer 16 colliders and anything on layer 28 hit empty branches and stay untouched,
        // as do all other layers.
        if (other != null && other.gameObject.layer == 16 && other.isTrigger == false)
        {
        }
        else if (other != null && other.gameObject.layer == 17)
        {
            other.gameObject.SetActive(false);
            Master.instance.SpamujSkr(other.transform.position);
        }
        else if (other != null && other.gameObject.layer == 28)
        {
        }
        else if (other != null && other.gameObject.layer == 23)
        {
            Master.instance.SpamujSkr(other.transform.position);
            other.gameObject.SetActive(false);
            AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1], Master.instance.Audio_Odlamki[2], 1, 1);
        }
    }
 
}
