/*
 * Zabij starts a coroutine that sends Zabij to each active element of Elementy, 0.1 seconds apart;
 * a MegaBoss instance also, once, lowers the mega boss count and calls Bonus1Ff with 100.
 */
using UnityEngine;
using System.Collections;

public class ZabijWszystko : MonoBehaviour
{
    public GameObject[] Elementy;
    public bool Zabity;
    public bool MegaBoss;

    public void Zabij()
    {
        if (!Zabity)
        {
            if (MegaBoss)
            {
                Zabity = true;
                Baza.instance.IloscMegaBosow -= 1;
                Master.instance.Bonus1Ff(100, new Vector3((transform.position.x-0.5f), transform.position.y + 1, transform.position.z));
                
            }
        }
        // Runs on every call, even after Zabity is set, so each call starts another cascade.
        StartCoroutine(ZabijakPetla());
           
    }

    private IEnumerator ZabijakPetla()
    {
        foreach (GameObject element in Elementy) {

            if (element.activeInHierarchy)
            {
                element.SendMessage("Zabij");
            }
            // The wait follows each element, skipped or not, so inactive elements still take a 0.1
            // second slot.
            yield return new WaitForSeconds(0.1f);
        }
    }
    
}
