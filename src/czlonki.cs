/*
 * Whenever this object is disabled, passes it to ItemRozpSkr.Rozp.
 */
using UnityEngine;

public class czlonki : MonoBehaviour {
    public ItemRozp ItemRozpSkr;

    void OnDisable()
    {
        ItemRozpSkr.Rozp(gameObject);
    }

}
