/*
 * Hides the entry of Obiekty that matches the given object and every entry after it, one per
 * frame. If the object is not in the array, nothing is hidden.
 */
using UnityEngine;
using System.Collections;

public class ItemRozp : MonoBehaviour {

    public GameObject[] Obiekty;

    void Start()
    {
       




    }
    public  void Rozp(GameObject o)
    {
        if (gameObject.activeInHierarchy) StartCoroutine(Rozpieprzaj(o));
    }

    IEnumerator Rozpieprzaj(GameObject o)
    {
        if (gameObject.activeSelf)
        {
            bool znaleziony = false;

            foreach (GameObject go in Obiekty)
            {
                if (go == o)
                {
                    znaleziony = true;
                }
                // The yield runs on every pass, so each later entry goes inactive one frame after
                // the one before it.
                yield return null;
                if (znaleziony)
                {
                    go.SetActive(false);
                }
            }

        }
    }

}
