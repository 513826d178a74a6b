/*
 * Each frame aims the forward axis at the target, flattened to this object's own z, with world z
 * as up. It then adds 90 degrees to the Euler y angle.
 */
using UnityEngine;

public class patrzNa : MonoBehaviour {

	public Transform target;
	private Transform trans;

	private Vector3 targetPoint;
	private Quaternion targetRot;
	
	// Use this for initialization
	void Start () {
		trans=transform;
	}
	
	// Update is called once per frame
	void Update () {
		targetPoint = new Vector3(target.position.x, target.position.y, trans.position.z);

		trans.LookAt(targetPoint, new Vector3(0.0f, 0.0f, 1.0f));
		trans.rotation = Quaternion.Euler(trans.eulerAngles.x , trans.eulerAngles.y + 90 , trans.eulerAngles.z);
	}
}
