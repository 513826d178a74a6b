// Replaces GoKit's Go: the tween manager, a MonoBehaviour on a hidden "GoKit" GameObject that
// ticks every running tween on the frame loop with Time.deltaTime (scaled time).
using System.Collections.Generic;
using UnityEngine;

public class Go : MonoBehaviour
{
	/// <summary>Ease for tweens whose config sets none; read when the tween is created.</summary>
	public static GoEaseType defaultEaseType = GoEaseType.Linear;

	static Go _instance;
	List<AbstractGoTween> _tweens = new List<AbstractGoTween>();

	static Go()
	{
		Host.Resetting += () =>
		{
			_instance = null;
			defaultEaseType = GoEaseType.Linear;
		};
	}

	/// <summary>Created on first use and again once destroyed; survives level loads.</summary>
	public static Go instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject go = new GameObject("GoKit");
				go.hideFlags = HideFlags.HideInHierarchy;
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<Go>();
			}
			return _instance;
		}
	}

	/// <summary>Tweens target (a Transform for transform properties, any object for *Prop) and starts at once.</summary>
	public static GoTween to(object target, float duration, GoTweenConfig config)
	{
		GoTween tween = new GoTween(target, duration, config);
		add(tween);
		return tween;
	}

	/// <summary>Stops ticking the tween (null is ignored).</summary>
	public static void removeTween(AbstractGoTween tween)
	{
		if (tween != null) remove(tween);
	}

	public static void killAllTweensWithTarget(object target)
	{
		if (_instance == null) return;
		foreach (AbstractGoTween t in _instance._tweens.ToArray())
		{
			GoTween tween = t as GoTween;
			if (tween != null && ReferenceEquals(tween.target, target)) tween.destroy();
		}
	}

	internal static void add(AbstractGoTween tween)
	{
		Go go = instance;
		if (ReferenceEquals(tween.owner, go)) return;
		remove(tween);
		go._tweens.Add(tween);
		tween.owner = go;
	}

	internal static void remove(AbstractGoTween tween)
	{
		if (ReferenceEquals(tween.owner, null)) return;
		tween.owner._tweens.Remove(tween);
		tween.owner = null;
	}

	void Update()
	{
		float dt = Time.deltaTime;
		// A snapshot: completion handlers may start, stop or destroy tweens.
		foreach (AbstractGoTween t in _tweens.ToArray())
		{
			if (ReferenceEquals(t.owner, this)) t.tick(dt);
		}
	}
}
