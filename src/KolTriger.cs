/*
 * Handles 2D trigger entries. An object on layer 14 is reported to KolceSkr through BylaKol. An
 * object on layer 23 or 17 gets Master.SpamujSkr at its position, is deactivated, and one of the
 * three Audio_Odlamki clips plays.
 */
using UnityEngine;

public class KolTriger : MonoBehaviour
{

    public Kolce KolceSkr;

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other != null)
        {
            if (other.gameObject.layer == 14)
            {
                KolceSkr.BylaKol();
            }
            else if (other != null && other.gameObject.layer == 23 || other != null && other.gameObject.layer == 17)
            {
                Master.instance.SpamujSkr(other.transform.position);
                other.gameObject.SetActive(false);
                AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1],
                        Master.instance.Audio_Odlamki[2], 1, 1f);
            }
        }
    }

}
