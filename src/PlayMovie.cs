/*
 * Plays a full-screen movie with hidden controls at start, then loads scene index 1.
 */
using UnityEngine;
using System.Collections;

public class PlayMovie : MonoBehaviour
{
    IEnumerator Start()
    {
        Handheld.PlayFullScreenMovie ("ii.mp4", Color.black, FullScreenMovieControlMode.Hidden);
        yield return new WaitForEndOfFrame();
        Application.LoadLevel(1);


    }
}
