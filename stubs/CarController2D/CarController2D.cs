// Replaces CarController2D, the project's car controller asset: drives the car body's Rigidbody2D
// and spins its wheels from vertical (throttle -1..1), space (brake), Acceleration and MaxSpeed.
// As its wheel joints would, it keeps the car on what lies under the wheels (the body, with no wheel
// out): off it the body falls with the physics' gravity, on it the body is held up and levels; the body
// and its wheels never touch each other.
using UnityEngine;

public class CarController2D : MonoBehaviour
{
	[System.Serializable]
	public class Wheel
	{
		// The point the wheel hangs on.
		public Transform WheelPivot;
		// The motor torque on this wheel in the last fixed step.
		public float CurWheelTorque;
		// The push this wheel gave the body in the last fixed step (speed change per second).
		public Vector2 VectorForce;
		// The wheel's spin, in degrees per second.
		public float WheelStoredForce;
		// Set by Break, cleared after the next fixed step.
		internal bool braked;
		// Where the wheel hangs, in the body's space (its joint's anchor).
		internal Vector3 anchor;
	}

	[System.Serializable]
	public class AngularControl
	{
		// Body angles (0..360) outside x..y count as level; inside, the body is turned back toward level.
		public Vector2 DeadZoneAngle = new Vector2(30f, 330f);
	}

	// Throttle: 1 full forward (to +x), -1 full reverse, 0 no drive.
	public float vertical;
	// Brake: above 0 locks both wheels and slows the body.
	public float space;
	public float MaxSpeed = 10f;
	// Speed gained per second at full throttle with both wheels driving.
	public float Acceleration = 10f;
	// How hard the body is turned back toward level (degrees per second per degree of tilt).
	public float MuAngularForce = 1f;
	public Transform FrontWheelObj;
	public Transform BackWheelObj;
	public Wheel FrontWheel = new Wheel();
	public Wheel BackWheel = new Wheel();
	public AngularControl AngularControlSettings = new AngularControl();

	const float WheelRadius = 0.5f;
	// Braking slows twice as fast as the motor speeds up.
	const float BrakeFactor = 2f;

	Rigidbody2D body;

	// The body's angle in degrees, 0..360.
	public float AngleMy
	{
		get { return transform.eulerAngles.z; }
	}

	// Locks the wheel for the next fixed step: no motor torque, no spin, and it slows the body.
	public void Break(Wheel wheel)
	{
		wheel.braked = true;
		wheel.CurWheelTorque = 0f;
		wheel.WheelStoredForce = 0f;
		wheel.VectorForce = Vector2.zero;
	}

	// Adds to the body's angular velocity (degrees per second; negative turns clockwise).
	public void AddAngularForce(float force)
	{
		Rigidbody2D b = Body();
		if (b != null)
			b.angularVelocity += force;
	}

	void Start()
	{
		Hang(FrontWheel, FrontWheelObj);
		Hang(BackWheel, BackWheelObj);
	}

	// As a wheel joint: the wheel keeps its anchor on the body, and the two never touch.
	void Hang(Wheel wheel, Transform w)
	{
		if (w == null)
			return;
		wheel.anchor = transform.InverseTransformPoint(w.position);
		foreach (Collider2D a in GetComponentsInChildren<Collider2D>(true))
			foreach (Collider2D k in w.GetComponentsInChildren<Collider2D>(true))
				Physics2D.IgnoreCollision(a, k);
	}

	Rigidbody2D Body()
	{
		if (body == null)
			body = GetComponent<Rigidbody2D>();
		return body;
	}

	void FixedUpdate()
	{
		Rigidbody2D b = Body();
		if (b == null || b.isKinematic)
			return;
		float dt = Time.fixedDeltaTime;
		Vector2 v = b.velocity;
		if (space > 0f)
		{
			Break(FrontWheel);
			Break(BackWheel);
		}
		float startX = v.x;
		v.x = Push(FrontWheel, FrontWheelObj, v.x, dt);
		v.x = Push(BackWheel, BackWheelObj, v.x, dt);
		bool ground = OnGround();
		if (ground)
		{
			// Held up against the gravity that the physics step adds.
			if (v.y < 0f) v.y = 0f;
			v -= Physics2D.gravity * b.gravityScale * dt;
		}
		b.velocity = v;
		Level(b);
		if (ground) b.angularVelocity = -Mathf.DeltaAngle(0f, AngleMy) * 10f;
		Roll(FrontWheel, FrontWheelObj, b, dt);
		Roll(BackWheel, BackWheelObj, b, dt);
	}

	// One wheel's share (half) of driving or braking; returns the new body speed along x.
	float Push(Wheel wheel, Transform obj, float vx, float dt)
	{
		// A wheel object that is switched off touches nothing; an unassigned one counts as a plain wheel.
		if (obj != null && !obj.gameObject.activeInHierarchy)
		{
			wheel.CurWheelTorque = 0f;
			wheel.VectorForce = Vector2.zero;
			return vx;
		}
		float throttle = Mathf.Clamp(vertical, -1f, 1f);
		float nx = vx;
		if (wheel.braked)
		{
			nx = Mathf.MoveTowards(vx, 0f, BrakeFactor * Acceleration * 0.5f * dt);
			wheel.CurWheelTorque = 0f;
		}
		else if (throttle != 0f)
		{
			nx = Mathf.MoveTowards(vx, throttle * MaxSpeed, Acceleration * 0.5f * dt);
			wheel.CurWheelTorque = Mathf.Abs(throttle) * Acceleration * 0.5f;
		}
		else
			wheel.CurWheelTorque = 0f;
		wheel.VectorForce = new Vector2((nx - vx) / dt, 0f);
		return nx;
	}

	bool OnGround()
	{
		bool wheels = false;
		foreach (Transform w in new[] { FrontWheelObj, BackWheelObj })
		{
			if (w == null || !w.gameObject.activeInHierarchy) continue;
			wheels = true;
			CircleCollider2D c = w.GetComponent<CircleCollider2D>();
			if (Solid(w.position, c != null ? c.radius : WheelRadius)) return true;
		}
		return !wheels && Solid(transform.position, WheelRadius);
	}

	// Anything solid, outside this car, within r of p.
	bool Solid(Vector2 p, float r)
	{
		foreach (Collider2D c in Physics2D.OverlapCircleAll(p, r))
			if (!c.isTrigger && c.transform.root != transform.root) return true;
		return false;
	}

	// Turns a tilted body back toward the edge of the level zone.
	void Level(Rigidbody2D b)
	{
		float angle = AngleMy;
		Vector2 zone = AngularControlSettings.DeadZoneAngle;
		if (angle <= zone.x || angle >= zone.y)
			return;
		float tilt = Mathf.DeltaAngle(0f, angle);
		float edge = tilt > 0f ? zone.x : zone.y - 360f;
		b.angularVelocity = -(tilt - edge) * MuAngularForce;
	}

	// The wheel spins with the body's speed (still when braked) and keeps up with a moving body.
	void Roll(Wheel wheel, Transform obj, Rigidbody2D b, float dt)
	{
		if (wheel.braked)
			wheel.WheelStoredForce = 0f;
		else
			wheel.WheelStoredForce = -b.velocity.x / WheelRadius * Mathf.Rad2Deg;
		wheel.braked = false;
		if (obj == null || !obj.gameObject.activeInHierarchy)
			return;
		obj.Rotate(0f, 0f, wheel.WheelStoredForce * dt);
		// A wheel body outside the car body's hierarchy is carried along at its anchor, at the body's speed.
		Rigidbody2D wb = obj.GetComponent<Rigidbody2D>();
		if (wb != null && !wb.isKinematic && !obj.IsChildOf(b.transform))
		{
			obj.position = b.transform.TransformPoint(wheel.anchor);
			wb.velocity = b.velocity;
		}
	}
}
