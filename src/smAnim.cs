/*
 * Animation event relay: Strzalll calls SpamujKule on the linked smok.
 */
using UnityEngine;

public class smAnim : MonoBehaviour {

    public smok SmokSkr;
    void Strzalll()
    {
        SmokSkr.SpamujKule();
    }
}
