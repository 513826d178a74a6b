// Replaces PathologicalGames Constraints' LookAtConstraint: turns the transform to look at a target every frame.
using UnityEngine;

namespace PathologicalGames
{
	public class LookAtConstraint : MonoBehaviour
	{
		public enum Axis { X, Y, Z, NegativeX, NegativeY, NegativeZ }

		public Transform target;
		// The local axis that points at the target, and the local axis kept closest to the same world axis.
		// Defaults (Z, Y) are Transform.LookAt; (X, Z) is a flat 2D turn about z with +x at the target.
		public Axis pointAxis = Axis.Z;
		public Axis upAxis = Axis.Y;

		void LateUpdate()
		{
			Quaternion rot;
			if (LookRotation(transform, target, pointAxis, upAxis, out rot))
				transform.rotation = rot;
		}

		internal static Vector3 Dir(Axis a)
		{
			switch (a)
			{
				case Axis.X: return Vector3.right;
				case Axis.Y: return Vector3.up;
				case Axis.Z: return Vector3.forward;
				case Axis.NegativeX: return Vector3.left;
				case Axis.NegativeY: return Vector3.down;
				default: return Vector3.back;
			}
		}

		// The world rotation that points the local point axis at the target.
		internal static bool LookRotation(Transform xform, Transform target, Axis point, Axis up, out Quaternion rot)
		{
			rot = xform.rotation;
			if (target == null) return false;
			Vector3 dir = target.position - xform.position;
			if (dir.sqrMagnitude < 1e-10f) return false;
			Vector3 p = Dir(point), u = Dir(up);
			// Maps local p onto dir and local u as near as it can onto the same world axis u (p and u must differ).
			rot = Quaternion.LookRotation(dir.normalized, u) * Quaternion.Inverse(Quaternion.LookRotation(p, u));
			return true;
		}
	}
}
