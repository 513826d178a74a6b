/*
 * Acts as a trigger that shatters layer 17 and layer 23 objects. Each one is hidden, Master spawns
 * debris at its position, and one of three Audio_Odlamki clips plays at random.
 */
using UnityEngine;

public class Rozawlacz : MonoBehaviour
{
	void Start ()
    {
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        // Both branches do the same work. Any other layer, or a null collider, is ignored.
        if (other != null && other.gameObject.layer == 17)
        {
            Master.instance.SpamujSkr(other.transform.position);
            other.gameObject.SetActive(false);
            AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1], Master.instance.Audio_Odlamki[2], 1, 1);
        }
        else if (other != null && other.gameObject.layer == 23)
        {
            Master.instance.SpamujSkr(other.transform.position);
            other.gameObject.SetActive(false);
            AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1], Master.instance.Audio_Odlamki[2], 1, 1);
        }
    }

}
