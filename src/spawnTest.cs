/*
 * After one frame, spawns a road prefab loaded from Resources into pool X at the origin.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class spawnTest : MonoBehaviour {

public Transform obiekt;

IEnumerator Start () {
yield return null;
obiekt = PoolManager.Pools["X"].Spawn((Transform)Resources.Load("Droga/Hdroga1/h1droga1",typeof(Transform)), new Vector3(0,0,0), Quaternion.identity);

}

void Update () {

}


}
