/*
 * Animation event that forwards the stop call to the linked Godzilla and plays a sound scaled by
 * distance to the player.
 */
using UnityEngine;

public class SkrGodzilAnim : MonoBehaviour
{
    public Godzilla GodzilaSkr;
    public AudioClip MechSound;

    void Start()
    {
    }

    void StopaBom()
    {
        GodzilaSkr.StopaBoom();
        float odleglosc = Vector3.Distance(transform.position, Master.instance.Player.position);
        // At 20 units this is 0.5.
        float glosnosc = 10f / odleglosc;
        AudioManager.instance.Audio2S(MechSound, UnityEngine.Random.Range(0.78f, 1.02f), glosnosc);
    }
}
