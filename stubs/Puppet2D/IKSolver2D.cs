// Replaces the 2D IK solver asset's IKSolver2D: bends a bone chain (CCD) so its tip reaches the target.
using UnityEngine;

public class IKSolver2D : MonoBehaviour
{
	// The chain from root to tip; the last bone is the tip that reaches for target.
	public Transform[] bones;
	public Transform target;

	const int Iterations = 10;

	void LateUpdate()
	{
		if (target == null || bones == null || bones.Length < 2)
			return;
		Transform tip = bones[bones.Length - 1];
		Vector2 goal = target.position;
		for (int it = 0; it < Iterations; it++)
		{
			for (int i = bones.Length - 2; i >= 0; i--)
			{
				Transform bone = bones[i];
				Vector2 pivot = bone.position;
				Vector2 toTip = (Vector2)tip.position - pivot;
				Vector2 toGoal = goal - pivot;
				if (toTip.sqrMagnitude < 1e-8f || toGoal.sqrMagnitude < 1e-8f)
					continue;
				float delta = Mathf.DeltaAngle(Mathf.Atan2(toTip.y, toTip.x) * Mathf.Rad2Deg, Mathf.Atan2(toGoal.y, toGoal.x) * Mathf.Rad2Deg);
				bone.rotation = Quaternion.AngleAxis(delta, Vector3.forward) * bone.rotation;
			}
			if (((Vector2)tip.position - goal).sqrMagnitude < 1e-6f)
				break;
		}
	}
}
