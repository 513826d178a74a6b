// Replaces GoKit's GoTween: one target, one duration, the properties of a GoTweenConfig.
using System.Collections.Generic;

public class GoTween : AbstractGoTween
{
	internal object target;
	float _duration;
	GoEaseType _easeType;
	List<GoTweenProperty> _properties = new List<GoTweenProperty>();
	bool _prepared;

	/// <summary>Not started by itself: Go.to starts it, or a chain or flow runs it.
	/// Without an ease type in the config it takes Go.defaultEaseType as it is now.</summary>
	public GoTween(object target, float duration, GoTweenConfig config)
	{
		this.target = target;
		_duration = duration;
		_easeType = config.hasEaseType ? config.easeType : Go.defaultEaseType;
		iterations = config.iterations == 0 ? 1 : config.iterations;
		loopType = config.loopType;
		onCompleteAction = config.onCompleteAction;
		foreach (GoTweenProperty p in config.properties) _properties.Add(p.copy());
	}

	internal override float duration
	{
		get { return _duration; }
	}

	internal override bool targetGone
	{
		get
		{
			UnityEngine.Object o = target as UnityEngine.Object;
			return target == null || (o is UnityEngine.Object && o == null);
		}
	}

	protected override void applyIteration(float t, int iteration)
	{
		if (targetGone) return;
		// Start values are read on the first step, so relative ends and chained tweens
		// start from wherever the target is by then.
		if (!_prepared)
		{
			_prepared = true;
			foreach (GoTweenProperty p in _properties) p.prepare(target);
		}
		float raw = _duration > 0f ? t / _duration : 1f;
		float eased = GoEase.GoEaseCurves.ease(_easeType, raw);
		foreach (GoTweenProperty p in _properties) p.apply(target, eased, raw);
	}
}
