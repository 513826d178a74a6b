// Stand-in for UnityEngine's 2D (and the little 3D) physics: gravity pulls dynamic bodies, which move by their velocity
// each fixed step and rest on the top of a solid collider below them; colliders that begin to overlap get their Enter
// messages; queries test the active colliders' plain bounds against the layer mask.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode2D { Force = 0, Impulse = 1 }
	public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }
	public enum RigidbodyType2D { Dynamic = 0, Kinematic = 1, Static = 2 }
	public enum CollisionDetectionMode2D { None = 0, Continuous = 1 }
	public enum RigidbodyInterpolation2D { None = 0, Interpolate = 1, Extrapolate = 2 }
	[Flags] public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4, FreezePosition = 3, FreezeAll = 7 }

	public partial class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;
		public float mass = 1f;
		public float drag;
		public float angularDrag = 0.05f;
		public float gravityScale = 1f;
		public bool isKinematic;
		public bool fixedAngle;
		public bool freezeRotation { get { return fixedAngle; } set { fixedAngle = value; } }
		public bool simulated = true;
		public float inertia = 1f;
		public Vector2 centerOfMass;
		public RigidbodyConstraints2D constraints;
		public CollisionDetectionMode2D collisionDetectionMode;
		public RigidbodyInterpolation2D interpolation;
		bool sleeping;

		public Vector2 position { get { return transform.position; } set { transform.position = new Vector3(value.x, value.y, transform.position.z); } }
		public float rotation { get { return transform.eulerAngles.z; } set { Vector3 e = transform.eulerAngles; transform.eulerAngles = new Vector3(e.x, e.y, value); } }
		public void AddForce(Vector2 force) { AddForce(force, ForceMode2D.Force); }
		public void AddForce(Vector2 force, ForceMode2D mode)
		{
			if (isKinematic) return;
			sleeping = false;
			velocity += mode == ForceMode2D.Impulse ? force / mass : force / mass * Time.fixedDeltaTime;
		}
		public void AddRelativeForce(Vector2 force) { AddRelativeForce(force, ForceMode2D.Force); }
		public void AddRelativeForce(Vector2 force, ForceMode2D mode) { AddForce(transform.TransformDirection(force), mode); }
		public void AddForceAtPosition(Vector2 force, Vector2 pos) { AddForceAtPosition(force, pos, ForceMode2D.Force); }
		public void AddForceAtPosition(Vector2 force, Vector2 pos, ForceMode2D mode)
		{
			AddForce(force, mode);
			Vector2 r = pos - position;
			AddTorque((r.x * force.y - r.y * force.x), mode);
		}
		public void AddTorque(float torque) { AddTorque(torque, ForceMode2D.Force); }
		public void AddTorque(float torque, ForceMode2D mode)
		{
			if (isKinematic || fixedAngle) return;
			float deg = torque / inertia * Mathf.Rad2Deg;
			angularVelocity += mode == ForceMode2D.Impulse ? deg : deg * Time.fixedDeltaTime;
		}
		/// <summary>
		/// Sets the transform at once, where Unity moves the body to the point during the next
		/// physics step.
		/// </summary>
		public void MovePosition(Vector2 p) { position = p; }
		public void MoveRotation(float a) { rotation = a; }
		public void Sleep() { sleeping = true; }
		public void WakeUp() { sleeping = false; }
		public bool IsSleeping() { return sleeping; }
		public bool IsAwake() { return !sleeping; }
		/// <summary>
		/// Returns the linear velocity for any point, leaving out the part that Unity adds from the
		/// angular velocity about the center of mass.
		/// </summary>
		public Vector2 GetPointVelocity(Vector2 p) { return velocity; }

		// The velocity the body met its contacts with in the last fixed step (before it came to rest).
		internal Vector2 hitVelocity;

		internal void Step(float dt, List<Physics2D.Shape> shapes)
		{
			hitVelocity = velocity;
			if (isKinematic || !simulated || sleeping) return;
			velocity += Physics2D.gravity * gravityScale * dt;
			if (drag > 0) velocity *= 1f / (1f + drag * dt);
			if (angularDrag > 0) angularVelocity *= 1f / (1f + angularDrag * dt);
			if ((constraints & RigidbodyConstraints2D.FreezePositionX) != 0) velocity.x = 0;
			if ((constraints & RigidbodyConstraints2D.FreezePositionY) != 0) velocity.y = 0;
			hitVelocity = velocity;
			Transform t = transform;
			Vector2 move = velocity * dt;
			t.position += new Vector3(move.x, move.y, 0);
			if (!fixedAngle && (constraints & RigidbodyConstraints2D.FreezeRotation) == 0 && angularVelocity != 0)
				t.rotation = Quaternion.AngleAxis(angularVelocity * dt, Vector3.forward) * t.rotation;
			if (velocity.y > 0) return;
			// Resting: a solid collider of this body that sinks into the top of another solid one, below its
			// middle or below where it was, is put back on that top.
			float lift = 0;
			foreach (Physics2D.Shape own in shapes)
			{
				if (!ReferenceEquals(own.body, this) || own.col.isTrigger) continue;
				float bottom = own.box.yMin + move.y, middle = own.box.center.y + move.y;
				foreach (Physics2D.Shape s in shapes)
					if (!ReferenceEquals(s.body, this) && !s.col.isTrigger && s.box.xMin < own.box.xMax + move.x && s.box.xMax > own.box.xMin + move.x
						&& s.box.yMax > bottom && s.box.yMax <= Math.Max(own.box.yMin, middle) && !Physics2D.Ignored(own.col, s.col))
						lift = Math.Max(lift, s.box.yMax - bottom);
			}
			// Apart from this lift onto a top, nothing pushes bodies apart: sideways and upward
			// overlaps stay, and friction and bounciness are not applied, unlike Unity's solver.
			if (lift <= 0) return;
			t.position += new Vector3(0, lift, 0);
			velocity.y = 0;
		}
	}

	public partial class PhysicsMaterial2D : Object { public float friction = 0.4f, bounciness; }

	public partial class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset;
		public Vector2 center { get { return offset; } set { offset = value; } }
		public PhysicsMaterial2D sharedMaterial;
		public Rigidbody2D attachedRigidbody { get { return GetComponentInParent<Rigidbody2D>(); } }
		internal virtual Vector2 Extents { get { return new Vector2(0.5f, 0.5f); } }
		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				Vector2 e = Extents;
				Vector3 c = transform.TransformPoint(offset);
				// The box takes scale but not rotation and is centered on the offset, so rotated
				// or off-center shapes get other bounds than Unity's, which fit the rotated shape.
				return new Bounds(c, new Vector3(Math.Abs(e.x * s.x) * 2, Math.Abs(e.y * s.y) * 2, 0));
			}
		}
		/// <summary>
		/// Tests the bounds box, so a point in a circle's corner counts, where Unity tests the
		/// collider's actual shape.
		/// </summary>
		public bool OverlapPoint(Vector2 p) { return bounds.Contains(new Vector3(p.x, p.y, bounds.center.z)); }
		/// <summary>
		/// True whenever the bounds overlap now, where Unity answers from the contacts of the last
		/// physics step and the actual shapes.
		/// </summary>
		public bool IsTouching(Collider2D other) { return bounds.Intersects(other.bounds); }
	}

	public partial class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		internal override Vector2 Extents { get { return size * 0.5f; } }
	}

	public partial class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		internal override Vector2 Extents { get { return new Vector2(radius, radius); } }
	}

	public partial class PolygonCollider2D : Collider2D
	{
		Vector2[] pts = { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) };
		public Vector2[] points { get { return pts; } set { pts = value ?? new Vector2[0]; } }
		/// <summary>
		/// Always one path, and setting the count does nothing; Unity's polygon can hold several
		/// paths, and GetPath and SetPath here ignore their index.
		/// </summary>
		public int pathCount { get { return 1; } set { } }
		public Vector2[] GetPath(int i) { return pts; }
		public void SetPath(int i, Vector2[] p) { points = p; }
		internal override Vector2 Extents
		{
			get { return pts.Length == 0 ? Vector2.zero : new Vector2(pts.Max(p => Math.Abs(p.x)), pts.Max(p => Math.Abs(p.y))); }
		}
	}

	public partial class EdgeCollider2D : Collider2D
	{
		public Vector2[] points = { new Vector2(-0.5f, 0), new Vector2(0.5f, 0) };
		internal override Vector2 Extents { get { return points.Length == 0 ? Vector2.zero : new Vector2(points.Max(p => Math.Abs(p.x)), points.Max(p => Math.Abs(p.y))); } }
	}

	public partial struct ContactPoint2D
	{
		public Vector2 point { get; internal set; }
		public Vector2 normal { get; internal set; }
		public Collider2D collider { get; internal set; }
		public Collider2D otherCollider { get; internal set; }
	}

	public partial class Collision2D
	{
		public Collider2D collider { get; internal set; }
		public Collider2D otherCollider { get; internal set; }
		public Rigidbody2D rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
		public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
		public Vector2 relativeVelocity { get; internal set; }
		public ContactPoint2D[] contacts { get; internal set; }
		public bool enabled { get { return true; } }
	}

	public partial struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
		public Vector2 point { get; internal set; }
		public Vector2 normal { get; internal set; }
		public float distance { get; internal set; }
		public float fraction { get; internal set; }
		public Vector2 centroid { get { return point; } }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
		public Rigidbody2D rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
		public static implicit operator bool(RaycastHit2D h) { return h.collider != null; }
	}

	public static partial class Physics2D
	{
		public const int DefaultRaycastLayers = ~(1 << 2);
		public const int AllLayers = -1;
		public static Vector2 gravity = new Vector2(0, -9.81f);
		public static bool queriesHitTriggers = true;
		/// <summary>
		/// Not read here: a ray starting inside a collider still hits it at distance 0, where Unity
		/// leaves such colliders out when this is false.
		/// </summary>
		public static bool queriesStartInColliders = true;
		static readonly HashSet<long> ignored = new HashSet<long>();
		public static void IgnoreLayerCollision(int a, int b, bool ignore = true) { long k = Math.Min(a, b) * 64L + Math.Max(a, b); if (ignore) ignored.Add(k); else ignored.Remove(k); }
		public static bool GetIgnoreLayerCollision(int a, int b) { return ignored.Contains(Math.Min(a, b) * 64L + Math.Max(a, b)); }
		static readonly HashSet<(int, int)> ignoredPairs = new HashSet<(int, int)>();
		static HashSet<(int, int)> touching = new HashSet<(int, int)>();
		static (int, int) Pair(Collider2D a, Collider2D b) { int x = a.GetInstanceID(), y = b.GetInstanceID(); return x < y ? (x, y) : (y, x); }
		public static void IgnoreCollision(Collider2D a, Collider2D b, bool ignore = true) { if (ignore) ignoredPairs.Add(Pair(a, b)); else ignoredPairs.Remove(Pair(a, b)); }
		internal static bool Ignored(Collider2D a, Collider2D b) { return GetIgnoreLayerCollision(a.gameObject.layer, b.gameObject.layer) || ignoredPairs.Contains(Pair(a, b)); }
		internal static void Reset() { ignored.Clear(); ignoredPairs.Clear(); touching.Clear(); }

		/// <summary>An enabled collider on an active object in the scene, with its body and plain bounds.</summary>
		internal struct Shape { public Collider2D col; public Rigidbody2D body; public Rect box; }

		static List<Shape> Shapes()
		{
			List<Shape> l = new List<Shape>();
			foreach (GameObject go in Host.scene)
				if (go.activeInHierarchy)
					foreach (Component c in go.comps)
					{
						Collider2D col = c as Collider2D;
						if (col == null || !col.enabled) continue;
						Bounds b = col.bounds;
						l.Add(new Shape { col = col, body = col.attachedRigidbody, box = new Rect(b.min.x, b.min.y, b.extents.x * 2, b.extents.y * 2) });
					}
			return l;
		}

		internal static void Step(float dt)
		{
			List<Shape> shapes = Shapes();
			foreach (GameObject go in Host.scene.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.comps.ToArray())
						if (c is Rigidbody2D && !c.destroyed) ((Rigidbody2D)c).Step(dt, shapes);
			Contacts(Shapes());
		}

		static bool Dynamic(Rigidbody2D r) { return r != null && !r.isKinematic && r.simulated; }

		// Pairs that begin to overlap (one with a body, not the same body; solid pairs need a dynamic body)
		// get OnTriggerEnter2D if either is a trigger, else OnCollisionEnter2D, on both sides, once.
		static void Contacts(List<Shape> shapes)
		{
			shapes.Sort((a, b) => a.box.xMin.CompareTo(b.box.xMin));
			HashSet<(int, int)> now = new HashSet<(int, int)>();
			List<Shape[]> fresh = new List<Shape[]>();
			for (int i = 0; i < shapes.Count; i++)
				for (int j = i + 1; j < shapes.Count && shapes[j].box.xMin <= shapes[i].box.xMax; j++)
				{
					Shape a = shapes[i], b = shapes[j];
					if (ReferenceEquals(a.body, b.body) || a.box.yMin > b.box.yMax || b.box.yMin > a.box.yMax) continue;
					if (!a.col.isTrigger && !b.col.isTrigger && !Dynamic(a.body) && !Dynamic(b.body)) continue;
					if (Ignored(a.col, b.col) || !now.Add(Pair(a.col, b.col)) || touching.Contains(Pair(a.col, b.col))) continue;
					fresh.Add(new[] { a, b });
				}
			// Pairs that stop touching are dropped without any message, and touching pairs get
			// nothing further; Unity also sends Stay and Exit messages.
			touching = now;
			foreach (Shape[] p in fresh)
			{
				if (p[0].col.isTrigger || p[1].col.isTrigger) { Host.Trigger(p[0].col.gameObject, p[0].col, p[1].col.gameObject, p[1].col); continue; }
				// A touch wakes both bodies.
				foreach (Shape x in p) if (x.body != null) x.body.WakeUp();
				Vector2 va = p[0].body != null ? p[0].body.hitVelocity : Vector2.zero, vb = p[1].body != null ? p[1].body.hitVelocity : Vector2.zero;
				Host.Collide(p[0].col, p[1].col, va - vb);
			}
		}

		static IEnumerable<Collider2D> Colliders(int mask)
		{
			foreach (GameObject go in Host.scene.ToArray())
			{
				if (!go.activeInHierarchy || ((1 << go.layer) & mask) == 0) continue;
				foreach (Component c in go.comps)
				{
					Collider2D col = c as Collider2D;
					if (col != null && col.enabled && !col.destroyed && (queriesHitTriggers || !col.isTrigger)) yield return col;
				}
			}
		}

		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return Raycast(origin, direction, float.PositiveInfinity, DefaultRaycastLayers); }
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) { return Raycast(origin, direction, distance, DefaultRaycastLayers); }
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			RaycastHit2D[] all = RaycastAll(origin, direction, distance, layerMask);
			return all.Length > 0 ? all[0] : new RaycastHit2D();
		}
		/// <summary>
		/// The depth range is ignored, where Unity keeps only colliders whose z lies between
		/// minDepth and maxDepth.
		/// </summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask, float minDepth, float maxDepth) { return Raycast(origin, direction, distance, layerMask); }
		public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction) { return RaycastAll(origin, direction, float.PositiveInfinity, DefaultRaycastLayers); }
		public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance) { return RaycastAll(origin, direction, distance, DefaultRaycastLayers); }
		public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			Vector2 d = direction.normalized;
			List<RaycastHit2D> hits = new List<RaycastHit2D>();
			foreach (Collider2D c in Colliders(layerMask))
			{
				float t;
				Vector2 n;
				// Hits the axis-aligned bounds, not the shape, so a ray passing outside a circle's
				// edge but inside its box reports a hit.
				if (Slab(c.bounds, origin, d, out t, out n) && t <= distance)
					hits.Add(new RaycastHit2D { collider = c, point = origin + d * t, normal = n, distance = t, fraction = float.IsInfinity(distance) ? 0 : t / distance });
			}
			return hits.OrderBy(h => h.distance).ToArray();
		}
		public static RaycastHit2D Linecast(Vector2 start, Vector2 end) { return Linecast(start, end, DefaultRaycastLayers); }
		public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask) { return Raycast(start, end - start, (end - start).magnitude, layerMask); }
		public static RaycastHit2D[] LinecastAll(Vector2 start, Vector2 end, int layerMask = DefaultRaycastLayers) { return RaycastAll(start, end - start, (end - start).magnitude, layerMask); }

		// Ray against an axis-aligned box; a ray starting inside hits at distance 0.
		static bool Slab(Bounds b, Vector2 o, Vector2 d, out float t, out Vector2 n)
		{
			float tmin = 0, tmax = float.PositiveInfinity;
			n = Vector2.zero;
			for (int i = 0; i < 2; i++)
			{
				float lo = b.min[i], hi = b.max[i], oi = o[i], di = d[i];
				if (Math.Abs(di) < 1e-8f) { if (oi < lo || oi > hi) { t = 0; return false; } continue; }
				float t1 = (lo - oi) / di, t2 = (hi - oi) / di;
				float sgn = -1;
				if (t1 > t2) { float x = t1; t1 = t2; t2 = x; sgn = 1; }
				if (t1 > tmin) { tmin = t1; n = i == 0 ? new Vector2(sgn, 0) : new Vector2(0, sgn); }
				tmax = Math.Min(tmax, t2);
				if (tmin > tmax) { t = 0; return false; }
			}
			t = tmin;
			return true;
		}

		public static Collider2D OverlapCircle(Vector2 point, float radius) { return OverlapCircle(point, radius, DefaultRaycastLayers); }
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) { return OverlapCircleAll(point, radius, layerMask).FirstOrDefault(); }
		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius) { return OverlapCircleAll(point, radius, DefaultRaycastLayers); }
		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask)
		{
			return Colliders(layerMask).Where(c =>
			{
				Bounds b = c.bounds;
				float dx = Math.Max(b.min.x - point.x, Math.Max(0, point.x - b.max.x));
				float dy = Math.Max(b.min.y - point.y, Math.Max(0, point.y - b.max.y));
				return dx * dx + dy * dy <= radius * radius;
			}).ToArray();
		}
		public static Collider2D OverlapPoint(Vector2 point) { return OverlapPoint(point, DefaultRaycastLayers); }
		public static Collider2D OverlapPoint(Vector2 point, int layerMask) { return Colliders(layerMask).FirstOrDefault(c => c.OverlapPoint(point)); }
		public static Collider2D OverlapArea(Vector2 a, Vector2 b, int layerMask = DefaultRaycastLayers)
		{
			Bounds box = new Bounds((a + b) / 2f, new Vector3(Math.Abs(a.x - b.x), Math.Abs(a.y - b.y), 0));
			return Colliders(layerMask).FirstOrDefault(c => c.bounds.Intersects(box));
		}
	}

	// The little 3D physics the scripts touch: queries over 3D colliders' bounds, same rules.
	public partial class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		/// <summary>
		/// Uses position and scale alone, ignoring BoxCollider's size and center and
		/// SphereCollider's radius and center, which Unity's bounds take into account.
		/// </summary>
		public Bounds bounds { get { Vector3 s = transform.lossyScale; return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z))); } }
		public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
	}
	public partial class BoxCollider : Collider { public Vector3 size = Vector3.one; public Vector3 center; }
	public partial class SphereCollider : Collider { public float radius = 0.5f; public Vector3 center; }

	public partial class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1f;
		public bool isKinematic;
		public bool useGravity = true;
		public void AddForce(Vector3 f) { if (!isKinematic) velocity += f / mass * Time.fixedDeltaTime; }
		/// <summary>
		/// Acceleration falls to the Force branch and divides by mass, where Unity's Acceleration
		/// ignores mass.
		/// </summary>
		public void AddForce(Vector3 f, ForceMode mode) { if (!isKinematic) velocity += mode == ForceMode.Impulse || mode == ForceMode.VelocityChange ? f / (mode == ForceMode.Impulse ? mass : 1f) : f / mass * Time.fixedDeltaTime; }
	}

	public partial struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float d) { return origin + direction * d; }
	}

	public partial struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public float distance { get; internal set; }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
		public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
	}

	public static partial class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { return Raycast(ray, out hit, distance, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
		{
			hit = new RaycastHit();
			float best = float.PositiveInfinity;
			foreach (GameObject go in Host.scene.ToArray())
			{
				if (!go.activeInHierarchy || ((1 << go.layer) & layerMask) == 0) continue;
				foreach (Collider c in go.GetComponents<Collider>())
				{
					if (!c.enabled) continue;
					Bounds b = c.bounds;
					float tmin = 0, tmax = float.PositiveInfinity;
					bool ok = true;
					for (int i = 0; i < 3 && ok; i++)
					{
						float d = ray.direction[i], o = ray.origin[i];
						if (Math.Abs(d) < 1e-8f) { ok = o >= b.min[i] && o <= b.max[i]; continue; }
						float t1 = (b.min[i] - o) / d, t2 = (b.max[i] - o) / d;
						tmin = Math.Max(tmin, Math.Min(t1, t2));
						tmax = Math.Min(tmax, Math.Max(t1, t2));
						ok = tmin <= tmax;
					}
					// The normal is the reversed ray direction, not the face normal Unity returns.
					if (ok && tmin <= distance && tmin < best) { best = tmin; hit = new RaycastHit { collider = c, point = ray.GetPoint(tmin), distance = tmin, normal = -ray.direction }; }
				}
			}
			return hit.collider != null;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			RaycastHit h;
			return Raycast(new Ray(origin, direction), out h, distance, layerMask);
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Raycast(new Ray(origin, direction), out hit, distance, layerMask);
		}
	}
}
