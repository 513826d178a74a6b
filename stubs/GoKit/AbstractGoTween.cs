// Replaces GoKit's AbstractGoTween: the timing shared by tweens, chains and flows (iterations,
// loop types, direction, play/pause/reverse/restart/complete/destroy, the completion handler).
using System;

public abstract class AbstractGoTween
{
	internal enum State
	{
		Running,
		Paused,
		Complete,
		Destroyed
	}

	internal State state = State.Running;
	internal int iterations = 1;
	internal GoLoopType loopType = GoLoopType.Restart;
	/// <summary>Position on the whole run, 0..totalDuration.</summary>
	internal float elapsed;
	internal bool reversed;
	internal Action<AbstractGoTween> onCompleteAction;
	/// <summary>The Go instance that ticks this tween, null when not ticked by Go.</summary>
	internal Go owner;

	/// <summary>Length of one iteration.</summary>
	internal abstract float duration { get; }

	internal float totalDuration
	{
		get { return iterations < 0 ? float.PositiveInfinity : duration * iterations; }
	}

	/// <summary>Time taken inside a chain or flow (an endless tween counts once).</summary>
	internal float span
	{
		get { return iterations < 0 ? duration : totalDuration; }
	}

	/// <summary>Applies the state at t (0..duration) of one iteration.</summary>
	protected abstract void applyIteration(float t, int iteration);

	/// <summary>True once the target is gone (a destroyed Unity object); Go then drops the tween.</summary>
	internal virtual bool targetGone
	{
		get { return false; }
	}

	internal void tick(float deltaTime)
	{
		if (state != State.Running) return;
		if (targetGone)
		{
			destroy();
			return;
		}
		elapsed += reversed ? -deltaTime : deltaTime;
		bool done = false;
		if (iterations < 0)
		{
			// Endless: keep the position within two iterations (keeps the ping-pong phase).
			float cycle = 2f * duration;
			if (cycle <= 0f) elapsed = 0f;
			else
			{
				while (elapsed >= cycle) elapsed -= cycle;
				while (elapsed < 0f) elapsed += cycle;
			}
		}
		else if (!reversed && elapsed >= totalDuration)
		{
			elapsed = totalDuration;
			done = true;
		}
		else if (reversed && elapsed <= 0f)
		{
			elapsed = 0f;
			done = true;
		}
		goTo(elapsed);
		if (done) finish();
	}

	/// <summary>Applies the state at a position on the whole run.</summary>
	internal void goTo(float time)
	{
		float d = duration;
		int iteration = 0;
		float local = d;
		if (d > 0f)
		{
			iteration = (int)Math.Floor(time / d);
			local = time - iteration * d;
			if (iterations >= 0 && iteration >= iterations)
			{
				iteration = iterations - 1;
				local = d;
			}
			if (iteration < 0)
			{
				iteration = 0;
				local = 0f;
			}
		}
		if (loopType == GoLoopType.PingPong && iteration % 2 == 1) local = d - local;
		applyIteration(local, iteration);
	}

	void finish()
	{
		state = State.Complete;
		Go.remove(this);
		if (onCompleteAction != null) onCompleteAction(this);
	}

	float endTime
	{
		get { return iterations < 0 ? duration : totalDuration; }
	}

	public void setOnCompleteHandler(Action<AbstractGoTween> onComplete)
	{
		onCompleteAction = onComplete;
	}

	/// <summary>Runs (again) on the Go frame loop; a completed tween starts over.</summary>
	public void play()
	{
		if (state == State.Complete)
		{
			restart();
			return;
		}
		state = State.Running;
		Go.add(this);
	}

	public void pause()
	{
		if (state == State.Running) state = State.Paused;
	}

	/// <summary>Flips the direction: a reversed tween runs back towards its start and completes there.</summary>
	public void reverse()
	{
		reversed = !reversed;
	}

	/// <summary>Back to the start (the end when reversed) and running.</summary>
	public void restart()
	{
		elapsed = reversed ? endTime : 0f;
		goTo(elapsed);
		state = State.Running;
		Go.add(this);
	}

	/// <summary>Jumps to the end (the start when reversed) and completes; an endless tween has no end and is left as it is.</summary>
	public void complete()
	{
		if (state == State.Destroyed || iterations < 0) return;
		elapsed = reversed ? 0f : endTime;
		goTo(elapsed);
		finish();
	}

	/// <summary>Stops for good and leaves Go; the target keeps its current values.</summary>
	public void destroy()
	{
		state = State.Destroyed;
		Go.remove(this);
	}
}
