/*
 * Rotates its object about the z axis at speed degrees per second, using the transform cached at
 * Start.
 */
using UnityEngine;

public class rotChmury : MonoBehaviour
{
    public float speed;
    public Transform trans;

    void Start()
    {
        trans = transform;
    }

    
    void Update()
    {
        trans.Rotate(new Vector3(0, 0, speed) * Time.deltaTime);
    }
}
