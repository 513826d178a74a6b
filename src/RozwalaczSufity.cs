/*
 * Acts as a trigger that hides layer 17 and layer 23 objects and spawns Master's debris where they
 * were. Only layer 23 breaks also play a random Audio_Odlamki clip.
 */
using UnityEngine;
using PathologicalGames;

public class RozwalaczSufity : MonoBehaviour
{
	void Start ()
    {
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        // Non-trigger layer 16 colliders and layer 28 objects fall into empty branches, so they
        // pass unaffected.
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
        else if(other != null && other.gameObject.layer == 23)
        {
            Master.instance.SpamujSkr(other.transform.position);
            other.gameObject.SetActive(false);
            AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1], Master.instance.Audio_Odlamki[2], 1, 1);
        }
    }
}
