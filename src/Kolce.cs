/*
 * Reacts to each BylaKol call by taking one from Master.Life and turning TrigerKol off for one
 * second. OnSpawned turns TrigerKol back on, so a pooled instance always starts with it active.
 */
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;
using UnityEngine.Advertisements;


public class Kolce : MonoBehaviour
{

    public GameObject TrigerKol;

	void Start (){
	
	}

    void OnSpawned()
    {
        TrigerKol.gameObject.SetActive(true);
    }

    public void BylaKol()
    {
        // Switching the trigger off before the Life change stops further hits from counting until
        // Poczkaj turns it back on.
        TrigerKol.SetActive(false);
        Master.instance.Life -= 1f;
        StartCoroutine(Poczkaj());
    }

    IEnumerator Poczkaj()
    {
        yield return new WaitForSeconds(1f);
        TrigerKol.SetActive(true);

    }

}
