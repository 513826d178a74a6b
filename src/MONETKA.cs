/*
 * A pooled pickup that is launched upward with strong gravity when spawned, then stops and drifts
 * down slowly. It blinks three times and returns to pool "P" after about 7.45 seconds. If it first
 * touches an object on layer 14, it is collected instead: it despawns, adds 20 to
 * Master.instance.Coins, spawns a particle and plays a coin sound at a random pitch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PathologicalGames;


public class MONETKA : MonoBehaviour {

    public tk2dSprite Spritewe;
 

    void OnSpawned()
    {
        this.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 20);
        StartCoroutine(Odliczaj());
        // The alpha is reset to 1 because a pickup collected mid-blink can go back to the pool
        // while still transparent.
        Spritewe.color = new Color(1, 1, 1, 1);
        this.GetComponent<Rigidbody2D>().gravityScale = 1.5f;

    }

    void OnCollisionEnter2D(Collision2D other){

        // After the first hit deactivates the object, any further collision callbacks skip
        // collection, so a pickup pays out only once.
        if (gameObject.activeSelf)
        {

            if (other.gameObject.layer == 14)
            {
                gameObject.SetActive(false);
                PoolManager.Pools["P"].Despawn(transform);
                Master.instance.Coins += 20;
                PoolManager.Pools["P"].Spawn(Master.instance.CoinParticle, transform.position, Quaternion.identity);
                AudioManager.instance.Audio2S(Master.instance.Audio_Coin, UnityEngine.Random.Range(0.88f, 1.11f), 1f);
            }

        }
    }



    /// <summary>
    /// Timeline: 2 s rising, then zero velocity with gravity 0.5. After another 5 s it blinks three
    /// times (0.05 s off, 0.1 s on each), so it despawns at 2 + 5 + 0.45 = 7.45 s.
    /// </summary>
    IEnumerator Odliczaj()
    {
        yield return new WaitForSeconds(2);
        this.GetComponent<Rigidbody2D>().velocity = new Vector2(0,0);
        this.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
        yield return new WaitForSeconds(5);
        Spritewe.color = new Color(1, 1, 1, 0);
        yield return new WaitForSeconds(0.05f);
        Spritewe.color = new Color(1, 1, 1, 1);
        yield return new WaitForSeconds(0.1f);
        Spritewe.color = new Color(1, 1, 1, 0);
        yield return new WaitForSeconds(0.05f);
        Spritewe.color = new Color(1, 1, 1, 1);
        yield return new WaitForSeconds(0.1f);
        Spritewe.color = new Color(1, 1, 1, 0);
        yield return new WaitForSeconds(0.05f);
        Spritewe.color = new Color(1, 1, 1, 1);
        yield return new WaitForSeconds(0.1f);
        PoolManager.Pools["P"].Despawn(transform);

    }

}
