/*
 * On each pool spawn, moves Kominki onto the position of one randomly chosen KontKomin transform.
 */
using System;
using PathologicalGames;
using UnityEngine;

public class Dach : MonoBehaviour {
    public Transform[] KontKomin;
    public Transform Kominki;	

    void OnSpawned()
    {
        Kominki.position= KontKomin[UnityEngine.Random.Range(0, KontKomin.Length)].position;
    }
    
}
