// Replaces GoKit's tween properties: what a GoTweenConfig tweens on a target (transform parts,
// a material colour, a shake, a spline path, a field or property by name).
using System;
using System.Reflection;
using UnityEngine;

/// <summary>One tweened value. The config holds prototypes; each tween runs its own copy.</summary>
internal abstract class GoTweenProperty
{
	internal GoTweenProperty copy()
	{
		return (GoTweenProperty)MemberwiseClone();
	}

	/// <summary>Reads the start value from the target (on the tween's first step).</summary>
	internal abstract void prepare(object target);

	/// <summary>eased: the eased ratio (0 start, 1 end, may overshoot); raw: the linear ratio.</summary>
	internal abstract void apply(object target, float eased, float raw);

	internal static Vector3 lerp(Vector3 a, Vector3 b, float t)
	{
		return a + (b - a) * t;
	}

	internal static Color lerp(Color a, Color b, float t)
	{
		return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
	}
}

internal enum GoTransformPart
{
	Position,
	LocalPosition,
	Scale,
	EulerAngles,
	LocalEulerAngles
}

internal class GoTransformProperty : GoTweenProperty
{
	GoTransformPart _part;
	Vector3 _value;
	bool _isRelative;
	Vector3 _start;
	Vector3 _end;

	internal GoTransformProperty(GoTransformPart part, Vector3 value, bool isRelative)
	{
		_part = part;
		_value = value;
		_isRelative = isRelative;
	}

	internal override void prepare(object target)
	{
		_start = get((Transform)target);
		_end = _isRelative ? _start + _value : _value;
	}

	internal override void apply(object target, float eased, float raw)
	{
		set((Transform)target, lerp(_start, _end, eased));
	}

	Vector3 get(Transform t)
	{
		switch (_part)
		{
			case GoTransformPart.Position: return t.position;
			case GoTransformPart.LocalPosition: return t.localPosition;
			case GoTransformPart.Scale: return t.localScale;
			case GoTransformPart.EulerAngles: return t.eulerAngles;
			default: return t.localEulerAngles;
		}
	}

	void set(Transform t, Vector3 v)
	{
		switch (_part)
		{
			case GoTransformPart.Position: t.position = v; break;
			case GoTransformPart.LocalPosition: t.localPosition = v; break;
			case GoTransformPart.Scale: t.localScale = v; break;
			case GoTransformPart.EulerAngles: t.eulerAngles = v; break;
			default: t.localEulerAngles = v; break;
		}
	}
}

internal class GoMaterialColorProperty : GoTweenProperty
{
	Color _end;
	string _colorName;
	Color _start;

	internal GoMaterialColorProperty(Color end, string colorName)
	{
		_end = end;
		_colorName = colorName;
	}

	Material material(object target)
	{
		// A target without a renderer has no colour to tween.
		Renderer r = ((Transform)target).GetComponent<Renderer>();
		return r == null ? null : r.material;
	}

	internal override void prepare(object target)
	{
		Material m = material(target);
		if (m != null) _start = m.GetColor(_colorName);
	}

	internal override void apply(object target, float eased, float raw)
	{
		Material m = material(target);
		if (m != null) m.SetColor(_colorName, lerp(_start, _end, eased));
	}
}

internal class GoShakeProperty : GoTweenProperty
{
	Vector3 _magnitude;
	GoShakeType _shakeType;
	int _frameMod;
	bool _useLocal;
	Vector3 _start;
	int _steps;

	internal GoShakeProperty(Vector3 magnitude, GoShakeType shakeType, int frameMod, bool useLocal)
	{
		_magnitude = magnitude;
		_shakeType = shakeType;
		_frameMod = frameMod < 1 ? 1 : frameMod;
		_useLocal = useLocal;
	}

	internal override void prepare(object target)
	{
		Transform t = (Transform)target;
		_start = _useLocal ? t.localPosition : t.position;
	}

	internal override void apply(object target, float eased, float raw)
	{
		// Random offsets of up to the magnitude on each axis, fading out as the eased ratio
		// nears 1; the end puts the target back where it started.
		Vector3 v = _start;
		if (raw < 1f)
		{
			_steps++;
			if (_steps % _frameMod != 0) return;
			float strength = 1f - eased;
			v = _start + new Vector3(
				UnityEngine.Random.Range(-1f, 1f) * _magnitude.x,
				UnityEngine.Random.Range(-1f, 1f) * _magnitude.y,
				UnityEngine.Random.Range(-1f, 1f) * _magnitude.z) * strength;
		}
		Transform t = (Transform)target;
		if (_useLocal) t.localPosition = v;
		else t.position = v;
	}
}

internal class GoPathProperty : GoTweenProperty
{
	GoSpline _path;
	bool _isRelative;
	Transform _lookTarget;
	Vector3 _offset;

	internal GoPathProperty(GoSpline path, bool isRelative, Transform lookTarget)
	{
		_path = path;
		_isRelative = isRelative;
		_lookTarget = lookTarget;
	}

	internal override void prepare(object target)
	{
		// Relative: the route is moved so that its first point lies on the target's start position.
		_offset = _isRelative ? ((Transform)target).position - _path.getPoint(0f) : Vector3.zero;
	}

	internal override void apply(object target, float eased, float raw)
	{
		Transform t = (Transform)target;
		t.position = _path.getPoint(eased) + _offset;
		if (_lookTarget != null) t.LookAt(_lookTarget);
	}
}

/// <summary>A field or property of the target found by name (public or not).</summary>
internal abstract class GoMemberProperty : GoTweenProperty
{
	string _name;
	PropertyInfo _property;
	FieldInfo _field;

	protected GoMemberProperty(string name)
	{
		_name = name;
	}

	protected object read(object target)
	{
		find(target);
		return _property != null ? _property.GetValue(target, null) : _field.GetValue(target);
	}

	protected void write(object target, object value)
	{
		find(target);
		if (_property != null) _property.SetValue(target, value, null);
		else _field.SetValue(target, value);
	}

	void find(object target)
	{
		if (_property != null || _field != null) return;
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		for (Type t = target.GetType(); t != null; t = t.BaseType)
		{
			_property = t.GetProperty(_name, flags);
			if (_property != null) return;
			_field = t.GetField(_name, flags);
			if (_field != null) return;
		}
		throw new MissingMemberException(target.GetType().Name, _name);
	}
}

internal class GoFloatProperty : GoMemberProperty
{
	float _value;
	bool _isRelative;
	float _start;
	float _end;

	internal GoFloatProperty(string name, float value, bool isRelative) : base(name)
	{
		_value = value;
		_isRelative = isRelative;
	}

	internal override void prepare(object target)
	{
		_start = (float)read(target);
		_end = _isRelative ? _start + _value : _value;
	}

	internal override void apply(object target, float eased, float raw)
	{
		write(target, _start + (_end - _start) * eased);
	}
}

internal class GoIntProperty : GoMemberProperty
{
	int _value;
	bool _isRelative;
	int _start;
	int _end;

	internal GoIntProperty(string name, int value, bool isRelative) : base(name)
	{
		_value = value;
		_isRelative = isRelative;
	}

	internal override void prepare(object target)
	{
		_start = (int)read(target);
		_end = _isRelative ? _start + _value : _value;
	}

	internal override void apply(object target, float eased, float raw)
	{
		write(target, (int)Math.Round(_start + (_end - _start) * (double)eased));
	}
}

internal class GoColorProperty : GoMemberProperty
{
	Color _value;
	bool _isRelative;
	Color _start;
	Color _end;

	internal GoColorProperty(string name, Color value, bool isRelative) : base(name)
	{
		_value = value;
		_isRelative = isRelative;
	}

	internal override void prepare(object target)
	{
		_start = (Color)read(target);
		_end = _isRelative ? new Color(_start.r + _value.r, _start.g + _value.g, _start.b + _value.b, _start.a + _value.a) : _value;
	}

	internal override void apply(object target, float eased, float raw)
	{
		write(target, lerp(_start, _end, eased));
	}
}
