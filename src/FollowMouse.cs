/*
 * Eases the object toward the mouse in world space on its own z plane.
 */
using UnityEngine;

public class FollowMouse : MonoBehaviour
{
	public float Speed = 0.0f;

	void Update()
	{
		Vector3 target = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		target.z = transform.position.z;
		Vector3 direction = (target - transform.position);
		// Each frame moves Speed times deltaTime of the remaining distance, so it slows near the
		// cursor, and the default Speed of 0 keeps it still.
		transform.position += direction * Time.deltaTime * Speed;
	}
}
