/*
 * Acts as a solid collider that breaks what hits it. Layer 17 and layer 23 objects are hidden and
 * replaced by Master's debris, layer 28 is passed over, and everything else is ignored.
 */
using UnityEngine;

public class RozkKillKolider : MonoBehaviour
{
	void Start ()
    {
	
	}

    void OnCollisionEnter2D(Collision2D other)
    {
        // Unlike layer 23, breaking a layer 17 object here plays no sound.
        if (other != null && other.gameObject.layer == 17)
        {
            other.gameObject.SetActive(false);
            Master.instance.SpamujSkr(other.transform.position);
        }
        else if (other != null && other.gameObject.layer == 28)
        {
            //Nic
        }
        else if (other != null && other.gameObject.layer == 23)
        {
            Master.instance.SpamujSkr(other.transform.position);
            other.gameObject.SetActive(false);
            AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1], Master.instance.Audio_Odlamki[2], 1, 1);
        }
    }

}
