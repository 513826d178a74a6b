/*
 * Acts as a solid collider that breaks layer 23 and layer 17 objects hitting it. Each one is
 * hidden, debris is spawned at its position, and a random break clip plays.
 */
using UnityEngine;
using PathologicalGames;

public class RozwalajCegly : MonoBehaviour
{
	void Start ()
    {
	}

    void OnCollisionEnter2D(Collision2D other)
    {
        // The two branches do the same work, and other layers are ignored.
        if (other.gameObject.layer == 23)
        {
            Master.instance.SpamujSkr(other.transform.position);
            other.gameObject.SetActive(false);
            AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1], Master.instance.Audio_Odlamki[2], 1, 1);
        }
        else if(other.gameObject.layer == 17)
        {
            Master.instance.SpamujSkr(other.transform.position);
            other.gameObject.SetActive(false);
            AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1], Master.instance.Audio_Odlamki[2], 1, 1);
        }
    }
}
