/*
 * Copies target's rotation and position onto this transform every physics step, using the
 * transform cached in Start.
 */
using UnityEngine;

public class KontCar : MonoBehaviour
{

	public Transform target;
	public Transform trans;
	
	void Start () {
		trans = transform;

		

	}
	
	void  FixedUpdate () {
		trans.eulerAngles = target.eulerAngles;
		trans.position = target.position;
	}
}
