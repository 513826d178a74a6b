// Replaces GoKit's GoTweenChain and GoTweenFlow: tweens placed on one timeline
// (a chain one after another, a flow at given start times), run with their own iterations.
using System;
using System.Collections.Generic;

public abstract class AbstractGoTweenCollection : AbstractGoTween
{
	class Item
	{
		public float start;
		public AbstractGoTween tween;
	}

	List<Item> _items = new List<Item>();
	float _lastTime;
	int _lastIteration = -1;

	/// <summary>Built paused, as GoKit builds chains and flows: it runs once play() is called.</summary>
	protected AbstractGoTweenCollection(GoTweenCollectionConfig config)
	{
		iterations = config.iterations == 0 ? 1 : config.iterations;
		loopType = config.loopType;
		state = State.Paused;
	}

	internal override float duration
	{
		get
		{
			float d = 0f;
			foreach (Item i in _items) d = Math.Max(d, i.start + i.tween.span);
			return d;
		}
	}

	protected void insertAt(float start, AbstractGoTween tween)
	{
		// Kept sorted by start time; equal starts keep their insertion order.
		int index = _items.Count;
		while (index > 0 && _items[index - 1].start > start) index--;
		_items.Insert(index, new Item { start = start, tween = tween });
	}

	protected override void applyIteration(float t, int iteration)
	{
		if (_lastIteration >= 0 && iteration != _lastIteration && loopType == GoLoopType.Restart)
		{
			// Into another pass: finish this pass, rewind it, then run on.
			float d = duration;
			float edge = reversed ? 0f : d;
			sweep(_lastTime, edge);
			sweep(edge, d - edge);
			_lastTime = d - edge;
		}
		sweep(_lastTime, t);
		_lastTime = t;
		_lastIteration = iteration;
	}

	/// <summary>Moves the timeline from one time to another: every tween whose span the move
	/// touches is set to its own time (tweens not reached yet are left alone).</summary>
	void sweep(float from, float to)
	{
		float lo = Math.Min(from, to);
		float hi = Math.Max(from, to);
		bool forward = to >= from;
		for (int n = 0; n < _items.Count; n++)
		{
			Item i = _items[forward ? n : _items.Count - 1 - n];
			float span = i.tween.span;
			if (hi >= i.start && lo <= i.start + span)
				i.tween.goTo(Math.Max(0f, Math.Min(span, to - i.start)));
		}
	}
}

public class GoTweenChain : AbstractGoTweenCollection
{
	public GoTweenChain(GoTweenCollectionConfig config) : base(config)
	{
	}

	/// <summary>Adds the tween after everything already in the chain.</summary>
	public GoTweenChain append(AbstractGoTween tween)
	{
		insertAt(duration, tween);
		return this;
	}
}

public class GoTweenFlow : AbstractGoTweenCollection
{
	public GoTweenFlow(GoTweenCollectionConfig config) : base(config)
	{
	}

	/// <summary>Adds the tween starting at startTime seconds on the flow's timeline.</summary>
	public GoTweenFlow insert(float startTime, AbstractGoTween tween)
	{
		insertAt(startTime, tween);
		return this;
	}
}
