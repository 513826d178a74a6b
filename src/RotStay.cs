/*
 * Sets the world rotation to the fixed Rot angles every frame, which overrides any rotation
 * inherited from a parent.
 */
using UnityEngine;

public class RotStay : MonoBehaviour
{
    public Transform trans;
    public Vector3 Rot;

    void Start()
    {
        trans = transform;
    }

    
    void Update()
    {
        trans.eulerAngles = Rot;
    }
}
