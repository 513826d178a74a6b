/*
 * Acts as a trigger that breaks layer 23 objects, with debris and a random break sound. It
 * collects layer 18 objects by hiding them, spawning Master's coin particle from the "P" pool and
 * playing the coin sound at a random pitch.
 */
using UnityEngine;
using PathologicalGames;

public class Rozwa : MonoBehaviour
{
    public Transform CoinParticle;
    void Start ()
    {
        // At start the prefab is taken from Master, so any value set in the Inspector is replaced.
        CoinParticle = Master.instance.CoinParticle;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.layer == 23)
        {
            Master.instance.SpamujSkr(other.transform.position);
            other.gameObject.SetActive(false);
            AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1], Master.instance.Audio_Odlamki[2], 1, 1);
        }

        if (other.gameObject.layer == 18)
        {
            other.gameObject.SetActive(false);
            PoolManager.Pools["P"].Spawn(CoinParticle, other.transform.position, Quaternion.identity);
            AudioManager.instance.Audio2S(Master.instance.Audio_Coin, Random.Range(0.88f, 1.11f), 1);
        }

    }

}
