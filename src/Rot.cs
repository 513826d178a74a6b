/*
 * Spins its object around the z axis at RotSpeed degrees per second, independent of frame rate.
 */
using UnityEngine;

public class Rot : MonoBehaviour
{
    public float RotSpeed;
  

    void Start()
    {
    }

 
    void Update()
    {
        transform.Rotate(new Vector3(0,0, RotSpeed) * Time.deltaTime);
    }
}
