using UnityEngine;
using System.Collections;

public class MoveTargetDemo : MonoBehaviour
{
    Transform xform;
    bool moveForward = true;
    float speed = 20.0f;
    float duration = 0.6f;
    float delay = 3f;


    void Start()
    { 
        xform = transform;
        StartCoroutine(MoveTarget());
    }


    /// <summary>
    /// Each leg waits delay seconds, moves for duration, flips direction and starts a fresh
    /// coroutine. At speed 20 for 0.6 s, one leg covers about 12 units.
    /// </summary>
    IEnumerator MoveTarget()
    { 
        yield return new WaitForSeconds(delay);
        float startTime = Time.time;    
        // Move forward over time until duration is over
        while ((Time.time - startTime) < duration)
        {
            if (moveForward)
            { xform.Translate(Vector3.forward * (Time.deltaTime * speed)); }
            else
            { xform.Translate(Vector3.back * (Time.deltaTime * speed)); }

            yield return null;

        }
        // Reverse direction and start the next leg of the move
        moveForward = !moveForward;
        StartCoroutine(MoveTarget());
    }
}
