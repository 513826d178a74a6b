// Replaces EasyTouch's EasyJoystick (Asset Store): an on-screen joystick that can be driven by code.
using UnityEngine;

public class EasyJoystick : MonoBehaviour
{
	public bool visible = true;

	// The stick position, each axis in -1..1.
	Vector2 joystickAxis;

	public void On_Manual(Vector2 movement)
	{
		joystickAxis = new Vector2(Mathf.Clamp(movement.x, -1f, 1f), Mathf.Clamp(movement.y, -1f, 1f));
	}
}
