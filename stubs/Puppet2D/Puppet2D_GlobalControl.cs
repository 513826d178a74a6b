// Replaces Puppet2D's Puppet2D_GlobalControl (Asset Store): the puppet's root control; flip mirrors it.
using UnityEngine;

public class Puppet2D_GlobalControl : MonoBehaviour
{
	public bool flip;

	// A flipped puppet has its x scale negative.
	void LateUpdate()
	{
		Vector3 s = transform.localScale;
		float x = flip ? -Mathf.Abs(s.x) : Mathf.Abs(s.x);
		if (x != s.x)
			transform.localScale = new Vector3(x, s.y, s.z);
	}
}
