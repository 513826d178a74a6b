/*
 * Shifts the object from its start position toward Target on x and y, by at most MaxMoveDistance.
 */
using UnityEngine;

public class MoveBasedOnDistance : MonoBehaviour
{
	public Transform Target;
	public float MaxMoveDistance;

	private Vector3 basePosition;

	void Start()
	{
		basePosition = transform.position;
	}

	void Update()
	{
		Vector3 direction = Target.position - basePosition;
		direction.z = 0;
		
		// The offset grows linearly within 1 unit and is capped beyond that. For example, a target
		// 0.5 units away with MaxMoveDistance 2 gives an offset of 1.
		if (direction.magnitude > 1) direction.Normalize();
	
		transform.position = basePosition + direction * MaxMoveDistance;
	}
}
