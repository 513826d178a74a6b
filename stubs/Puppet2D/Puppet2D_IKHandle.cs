// Replaces Puppet2D's Puppet2D_IKHandle (Asset Store): two-bone 2D IK; this transform is the target.
using UnityEngine;

public class Puppet2D_IKHandle : MonoBehaviour
{
	// The chain top -> middle -> bottom (the bottom joint is the one reaching this handle).
	public Transform topJointTransform;
	public Transform middleJointTransform;
	public Transform bottomJointTransform;

	void LateUpdate()
	{
		if (topJointTransform == null || middleJointTransform == null || bottomJointTransform == null)
			return;
		Vector2 top = topJointTransform.position;
		Vector2 mid = middleJointTransform.position;
		Vector2 target = transform.position;
		float upper = Vector2.Distance(top, mid);
		float lower = Vector2.Distance(mid, (Vector2)bottomJointTransform.position);
		if (upper <= 0f || lower <= 0f)
			return;

		// Law of cosines gives the angle at the top joint; the bend keeps its current side.
		Vector2 toTarget = target - top;
		float dist = Mathf.Clamp(toTarget.magnitude, Mathf.Abs(upper - lower) + 0.0001f, upper + lower - 0.0001f);
		float cosTop = Mathf.Clamp((upper * upper + dist * dist - lower * lower) / (2f * upper * dist), -1f, 1f);
		float side = Cross(toTarget, mid - top) >= 0f ? 1f : -1f;
		float upperAngle = Mathf.Atan2(toTarget.y, toTarget.x) * Mathf.Rad2Deg + side * Mathf.Acos(cosTop) * Mathf.Rad2Deg;

		TurnTo(topJointTransform, mid - top, upperAngle);
		mid = middleJointTransform.position;
		Vector2 bottomDir = (Vector2)bottomJointTransform.position - mid;
		Vector2 want = target - mid;
		TurnTo(middleJointTransform, bottomDir, Mathf.Atan2(want.y, want.x) * Mathf.Rad2Deg);
	}

	static float Cross(Vector2 a, Vector2 b)
	{
		return a.x * b.y - a.y * b.x;
	}

	// Rotates joint about world z so that its bone direction points at the given angle.
	static void TurnTo(Transform joint, Vector2 boneDir, float angle)
	{
		float delta = Mathf.DeltaAngle(Mathf.Atan2(boneDir.y, boneDir.x) * Mathf.Rad2Deg, angle);
		joint.rotation = Quaternion.AngleAxis(delta, Vector3.forward) * joint.rotation;
	}
}
