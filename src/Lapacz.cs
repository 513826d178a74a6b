/*
 * One-shot catcher. The first trigger entry from layer 14 deactivates the parent of Master.Player
 * and calls GodzilaSkr.Zjedzony. An entry from layer 21 passes that object's transform to
 * ZjedzonyMebel instead. Zjadlem blocks any further catch until the object is re-enabled.
 */
using UnityEngine;
using PathologicalGames;
using UnityEngine.Advertisements;


public class Lapacz : MonoBehaviour
{

    public Godzilla GodzilaSkr;
    private bool Zjadlem;

    void Start()
    {

    }

    void OnEnable()
    {
        // Resetting here lets a re-enabled catcher catch again.
        Zjadlem = false;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.layer == 14 && !Zjadlem)
        {
            Zjadlem = true;

            Master.instance.Player.parent.gameObject.SetActive(false);
            GodzilaSkr.Zjedzony();

        }
        else if (other.gameObject.layer == 21 && !Zjadlem)
        {
            Zjadlem = true;

            GodzilaSkr.ZjedzonyMebel(other.gameObject.transform);
			
        }
    }
}
