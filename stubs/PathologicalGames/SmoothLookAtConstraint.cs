// Replaces PathologicalGames Constraints' SmoothLookAtConstraint: turns the transform toward a target, eased over frames.
using UnityEngine;

namespace PathologicalGames
{
	public class SmoothLookAtConstraint : MonoBehaviour
	{
		public Transform target;
		public LookAtConstraint.Axis pointAxis = LookAtConstraint.Axis.Z;
		public LookAtConstraint.Axis upAxis = LookAtConstraint.Axis.Y;
		// Fraction of the remaining turn covered per second (Slerp by speed * deltaTime).
		public float speed = 1f;

		void LateUpdate()
		{
			Quaternion rot;
			if (LookAtConstraint.LookRotation(transform, target, pointAxis, upAxis, out rot))
				transform.rotation = Quaternion.Slerp(transform.rotation, rot, Mathf.Clamp01(speed * Time.deltaTime));
		}
	}
}
