/*
 * Scales the object up by ScaleOffset as Target comes within 1 unit on x and y.
 */
using UnityEngine;

public class ScaleBasedOnDistance : MonoBehaviour
{
	public Transform Target;
	public Vector3 ScaleOffset = Vector3.zero;

	private Vector3 baseScale;

	void Start()
	{
		baseScale = transform.localScale;
	}

	void Update()
	{
		Vector3 direction = Target.position - transform.position;
		direction.z = 0;

		if (direction.magnitude > 1) direction.Normalize();

		// At a distance of 1 or more the scale is the base scale, and at 0 it is the base plus
		// ScaleOffset. For example, a distance of 0.25 adds 0.75 of ScaleOffset.
		transform.localScale = baseScale + (1.0f - direction.magnitude) * ScaleOffset;
	}
}
