/*
 * Handlers that shake the camera, play sounds scaled by the distance from Master.Player to this
 * object, start the Morda animation, and pass FaceAtak and ArmAtak on to KongSkrypt.FireFace and
 * FireArm.
 */
using System;
using UnityEngine;
using System.Linq.Expressions;
using PathologicalGames;
using UnityEngine.Advertisements;


public class KongAnim : MonoBehaviour
{

    public Animator AnimMorda;
    public KinkKong KongSkrypt;

    public void StukMAchine()
    {
        if (Master.instance != null)
        {
            float dist = Vector3.Distance(Master.instance.Player.position, transform.position);
            // Shake strength is 4/dist, so it is 2 at 2 units and 0.5 at 8 units. A distance of
            // zero gives infinity.
            CameraT.instance.Shake(4/dist, 1f);
            // Volume falls linearly as 1 - dist/50: 1 at zero distance, 0.5 at 25 units and 0 at
            // 50.
            AudioManager.instance.Audio3FromString("mechanical_002", UnityEngine.Random.Range(0.89f, 1.23f),1f-(dist/50f));
           
        }


    }

    public void MordaArgh()
    {
        AnimMorda.Play("Morda");
        float dist = Vector3.Distance(Master.instance.Player.position, transform.position);
        AudioManager.instance.Audio3FromString("Troll01_Groan_01", UnityEngine.Random.Range(0.89f, 1.23f), 1f - (dist / 50f));
    }

    void FaceAtak()
    {
        KongSkrypt.FireFace();
    }

    void ArmAtak()
    {
        KongSkrypt.FireArm();
    }

    void SmiechStoi()
    {
    }
}
