// Replaces GoKit's GoTweenConfig and GoTweenCollectionConfig: what a tween animates and how.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoTweenConfig
{
	internal List<GoTweenProperty> properties = new List<GoTweenProperty>();
	internal bool hasEaseType;
	internal GoEaseType easeType;
	internal int iterations = 1;
	internal GoLoopType loopType = GoLoopType.Restart;
	internal Action<AbstractGoTween> onCompleteAction;

	GoTweenConfig add(GoTweenProperty p)
	{
		properties.Add(p);
		return this;
	}

	public GoTweenConfig position(Vector3 endValue, bool isRelative = false)
	{
		return add(new GoTransformProperty(GoTransformPart.Position, endValue, isRelative));
	}

	public GoTweenConfig localPosition(Vector3 endValue, bool isRelative = false)
	{
		return add(new GoTransformProperty(GoTransformPart.LocalPosition, endValue, isRelative));
	}

	public GoTweenConfig scale(Vector3 endValue, bool isRelative = false)
	{
		return add(new GoTransformProperty(GoTransformPart.Scale, endValue, isRelative));
	}

	public GoTweenConfig scale(float endValue, bool isRelative = false)
	{
		return scale(new Vector3(endValue, endValue, endValue), isRelative);
	}

	/// <summary>Tweens the world euler angles component-wise, so 0 to 360 is a full turn.</summary>
	public GoTweenConfig eulerAngles(Vector3 endValue, bool isRelative = false)
	{
		return add(new GoTransformProperty(GoTransformPart.EulerAngles, endValue, isRelative));
	}

	/// <summary>Tweens the local euler angles component-wise to endValue.</summary>
	public GoTweenConfig localRotation(Vector3 endValue, bool isRelative = false)
	{
		return add(new GoTransformProperty(GoTransformPart.LocalEulerAngles, endValue, isRelative));
	}

	/// <summary>Tweens a colour of the target's renderer material (the shader property colorName).</summary>
	public GoTweenConfig materialColor(Color endValue, string colorName = "_Color")
	{
		return add(new GoMaterialColorProperty(endValue, colorName));
	}

	/// <summary>Shakes the position by up to shakeMagnitude on each axis, every frameMod-th step.</summary>
	public GoTweenConfig shake(Vector3 shakeMagnitude, GoShakeType shakeType = GoShakeType.Position, int frameMod = 1, bool useLocalProperties = false)
	{
		return add(new GoShakeProperty(shakeMagnitude, shakeType, frameMod, useLocalProperties));
	}

	/// <summary>Moves along the spline; with a look target the transform faces it on every step.</summary>
	public GoTweenConfig positionPath(GoSpline path, bool isRelative, GoLookAtType lookAtType, Transform lookTarget)
	{
		return add(new GoPathProperty(path, isRelative, lookAtType == GoLookAtType.TargetTransform ? lookTarget : null));
	}

	public GoTweenConfig floatProp(string propertyName, float endValue, bool isRelative = false)
	{
		return add(new GoFloatProperty(propertyName, endValue, isRelative));
	}

	public GoTweenConfig intProp(string propertyName, int endValue, bool isRelative = false)
	{
		return add(new GoIntProperty(propertyName, endValue, isRelative));
	}

	public GoTweenConfig colorProp(string propertyName, Color endValue, bool isRelative = false)
	{
		return add(new GoColorProperty(propertyName, endValue, isRelative));
	}

	public GoTweenConfig setEaseType(GoEaseType easeType)
	{
		hasEaseType = true;
		this.easeType = easeType;
		return this;
	}

	/// <summary>iterations -1 runs forever.</summary>
	public GoTweenConfig setIterations(int iterations, GoLoopType loopType = GoLoopType.Restart)
	{
		this.iterations = iterations;
		this.loopType = loopType;
		return this;
	}

	public GoTweenConfig onComplete(Action<AbstractGoTween> onComplete)
	{
		onCompleteAction = onComplete;
		return this;
	}
}

public class GoTweenCollectionConfig
{
	internal int iterations = 1;
	internal GoLoopType loopType = GoLoopType.Restart;

	/// <summary>iterations -1 runs forever.</summary>
	public GoTweenCollectionConfig setIterations(int iterations, GoLoopType loopType = GoLoopType.Restart)
	{
		this.iterations = iterations;
		this.loopType = loopType;
		return this;
	}
}
