/*
 * On each pool spawn, picks one random color from Kolory and applies it to every sprite in Daszki.
 */
using UnityEngine;

public class DaszekRest : MonoBehaviour {

    public Color[] Kolory;
    public tk2dSprite[] Daszki;
	void Start () {
	
	}

    void OnSpawned() {
        int kol = Random.Range(0, Kolory.Length);

        for (int i = 0; i < Daszki.Length; i++)
        {
            Daszki[i].color = Kolory[kol];
        }


    }
}
