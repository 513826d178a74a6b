/*
 * Acts as a trigger with one action per layer. Solid layer 16 colliders are reported to
 * Master.wDolKolWylacz by their 2D position. Layer 17 and layer 23 objects are hidden and replaced
 * by debris, and layer 23 breaks also play a random sound. Layer 28 switches this object off at
 * once. Layer 21 switches it off only after more than 20 entries.
 */
using UnityEngine;

public class rozwDol : MonoBehaviour
{
    public int LiczKol;
	void Start ()
    {
	
	}

    void OnEnable()
    {
    }
 

    void OnTriggerEnter2D(Collider2D other)
    {
        // Trigger colliders on layer 16 skip this branch and match nothing else, so they are
        // ignored.
        if (other != null && other.gameObject.layer == 16 && other.isTrigger == false)
        {
            Master.instance.wDolKolWylacz(new Vector2(other.transform.position.x, other.transform.position.y));
        }
        else if (other != null && other.gameObject.layer == 17)
        {
            other.gameObject.SetActive(false);
            Master.instance.SpamujSkr(other.transform.position);
        }
        else if (other != null && other.gameObject.layer == 28)
        {
            gameObject.SetActive(false);
        }
        else if (other != null && other.gameObject.layer == 23)
        {
            Master.instance.SpamujSkr(other.transform.position);
            other.gameObject.SetActive(false);
            AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1], Master.instance.Audio_Odlamki[2], 1, 1);
        }
        else if (other != null && other.gameObject.layer == 21)
        {
            // LiczKol goes up once per layer 21 entry. The 21st entry makes it 21, which is above
            // 20 and switches this object off.
            LiczKol += 1;
            if(LiczKol > 20)
            {
                gameObject.SetActive(false);
            }
        }
    }

}
