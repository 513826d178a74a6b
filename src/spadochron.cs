/*
 * Plays the open or close state on layer 0 of the assigned Animator.
 */
using UnityEngine;

public class spadochron : MonoBehaviour {
    public Animator Anim;
    public void AnimStart()
    {
        Anim.Play("open",0);
    }
    public void AnimKoniec()
    {
        Anim.Play("close", 0);
    }
}
