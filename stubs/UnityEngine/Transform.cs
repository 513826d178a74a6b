// Stand-in for UnityEngine.Transform: parent/child hierarchy with local and world position, rotation (real quaternions) and scale.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keeps local position, rotation and scale on each node and derives world values by walking up
	/// the parent chain; SetParent rebuilds the local values from the saved world pose when that
	/// pose is to stay.
	/// </summary>
	public enum Space { World = 0, Self = 1 }

	public partial class Transform : Component, IEnumerable
	{
		internal Vector3 lp;
		internal Quaternion lr = Quaternion.identity;
		internal Vector3 ls = Vector3.one;
		internal Transform par;
		internal readonly List<Transform> kids = new List<Transform>();
		/// <summary>
		/// Nothing here ever sets this to true on a change, unlike Unity, which marks it whenever
		/// the transform is modified; only callers change it.
		/// </summary>
		public bool hasChanged = true;

		public Vector3 localPosition { get { return lp; } set { lp = value; } }
		public Quaternion localRotation { get { return lr; } set { lr = value; } }
		public Vector3 localScale { get { return ls; } set { ls = value; } }
		public Vector3 localEulerAngles { get { return lr.eulerAngles; } set { lr = Quaternion.Euler(value); } }
		public Vector3 position
		{
			get { return par == null ? lp : par.TransformPoint(lp); }
			set { lp = par == null ? value : par.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return par == null ? lr : par.rotation * lr; }
			set { lr = par == null ? value : Quaternion.Inverse(par.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return par == null ? ls : Vector3.Scale(par.lossyScale, ls); } }
		public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }
		public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 r = lp + lr * Vector3.Scale(ls, p);
			return par == null ? r : par.TransformPoint(r);
		}
		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			if (par != null) p = par.InverseTransformPoint(p);
			Vector3 q = Quaternion.Inverse(lr) * (p - lp);
			return new Vector3(ls.x != 0 ? q.x / ls.x : 0, ls.y != 0 ? q.y / ls.y : 0, ls.z != 0 ? q.z / ls.z : 0);
		}
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }
		public Vector3 TransformVector(Vector3 v) { return TransformPoint(v) - TransformPoint(Vector3.zero); }
		public Vector3 InverseTransformVector(Vector3 v) { return InverseTransformPoint(v) - InverseTransformPoint(Vector3.zero); }

		public Transform parent { get { return par; } set { SetParent(value, true); } }
		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == par) return;
			Vector3 wp = position, sc = lossyScale;
			Quaternion wr = rotation;
			bool before = go.activeInHierarchy;
			if (par != null) par.kids.Remove(this);
			par = p;
			if (p != null) p.kids.Add(this);
			if (worldPositionStays)
			{
				position = wp;
				rotation = wr;
				if (p != null) { Vector3 ps = p.lossyScale; ls = new Vector3(ps.x != 0 ? sc.x / ps.x : 0, ps.y != 0 ? sc.y / ps.y : 0, ps.z != 0 ? sc.z / ps.z : 0); }
				else ls = sc;
			}
			if (before != go.activeInHierarchy) Host.Refresh(go);
		}
		public Transform root { get { Transform t = this; while (t.par != null) t = t.par; return t; } }
		public int childCount { get { return kids.Count; } }
		public Transform GetChild(int i) { return kids[i]; }
		public IEnumerator GetEnumerator() { return kids.ToArray().GetEnumerator(); }
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string n in path.Split('/'))
			{
				Transform next = null;
				foreach (Transform k in t.kids) if (k.name == n) { next = k; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}
		public Transform FindChild(string path) { return Find(path); }
		public bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t.par) if (t == p) return true; return false; }
		public void DetachChildren() { foreach (Transform k in kids.ToArray()) k.SetParent(null, true); }
		/// <summary>
		/// A root gives 0 here, while Unity gives its index among the scene's root objects;
		/// likewise the two SetAs methods below do nothing for a root, where Unity reorders the
		/// roots.
		/// </summary>
		public int GetSiblingIndex() { return par == null ? 0 : par.kids.IndexOf(this); }
		public void SetAsFirstSibling() { if (par != null) { par.kids.Remove(this); par.kids.Insert(0, this); } }
		public void SetAsLastSibling() { if (par != null) { par.kids.Remove(this); par.kids.Add(this); } }

		public void Translate(Vector3 t) { Translate(t, Space.Self); }
		public void Translate(Vector3 t, Space relativeTo) { position += relativeTo == Space.World ? t : TransformDirection(t); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
		public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }
		public void Translate(Vector3 t, Transform relativeTo) { position += relativeTo != null ? relativeTo.TransformDirection(t) : t; }
		public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
		public void Rotate(Vector3 euler, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(euler);
			if (relativeTo == Space.Self) lr = lr * q;
			else rotation = q * rotation;
		}
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void Rotate(float x, float y, float z, Space relativeTo) { Rotate(new Vector3(x, y, z), relativeTo); }
		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			if (relativeTo == Space.Self) lr = lr * Quaternion.AngleAxis(angle, axis);
			else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
		public void LookAt(Transform target, Vector3 worldUp) { LookAt(target.position, worldUp); }
		public void LookAt(Vector3 target) { LookAt(target, Vector3.up); }
		public void LookAt(Vector3 target, Vector3 worldUp) { Vector3 d = target - position; if (d.sqrMagnitude > 0) rotation = Quaternion.LookRotation(d, worldUp); }
	}
}
