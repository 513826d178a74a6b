// Replaces EasyTouch (Asset Store): turns UnityEngine.Input touches into touch and swipe events.
using System.Collections.Generic;
using UnityEngine;

public class EasyTouch : MonoBehaviour
{
	public enum SwipeType { None, Left, Right, Up, Down }

	public delegate void GestureHandler(Gesture gesture);

	public static event GestureHandler On_TouchStart;
	public static event GestureHandler On_TouchDown;
	public static event GestureHandler On_TouchUp;
	public static event GestureHandler On_Swipe;
	public static event GestureHandler On_SwipeEnd;

	// A finger that has moved this many pixels from where it went down is swiping.
	const float SwipeMinLength = 20f;

	class Finger
	{
		public Vector2 start;
		public bool swiping;
	}

	readonly Dictionary<int, Finger> fingers = new Dictionary<int, Finger>();

	static EasyTouch()
	{
		Host.Resetting += ClearEvents;
	}

	static void ClearEvents()
	{
		On_TouchStart = null;
		On_TouchDown = null;
		On_TouchUp = null;
		On_Swipe = null;
		On_SwipeEnd = null;
	}

	void OnDisable()
	{
		fingers.Clear();
	}

	void Update()
	{
		// Fingers that vanished without an Ended phase are dropped.
		List<int> gone = new List<int>(fingers.Keys);
		for (int i = 0; i < Input.touchCount; i++)
			gone.Remove(Input.GetTouch(i).fingerId);
		foreach (int id in gone)
			fingers.Remove(id);

		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch t = Input.GetTouch(i);
			Finger f;
			if (!fingers.TryGetValue(t.fingerId, out f))
			{
				// A touch first seen after Began started where it was before its last move.
				f = new Finger();
				f.start = t.phase == TouchPhase.Began ? t.position : t.position - t.deltaPosition;
				fingers[t.fingerId] = f;
				Raise(On_TouchStart, SwipeType.None);
			}
			bool ended = t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled;
			if (t.phase != TouchPhase.Began && !ended)
				Raise(On_TouchDown, SwipeType.None);

			Vector2 move = t.position - f.start;
			if (t.phase != TouchPhase.Began && move.magnitude >= SwipeMinLength)
			{
				f.swiping = true;
				Raise(On_Swipe, Direction(move));
			}
			if (ended)
			{
				if (f.swiping)
					Raise(On_SwipeEnd, Direction(move));
				fingers.Remove(t.fingerId);
				Raise(On_TouchUp, f.swiping ? Direction(move) : SwipeType.None);
			}
		}
	}

	// The direction of the dominant axis; screen y grows upward.
	static SwipeType Direction(Vector2 move)
	{
		if (Mathf.Abs(move.x) >= Mathf.Abs(move.y))
			return move.x > 0 ? SwipeType.Right : SwipeType.Left;
		return move.y > 0 ? SwipeType.Up : SwipeType.Down;
	}

	static void Raise(GestureHandler handlers, SwipeType swipe)
	{
		if (handlers == null) return;
		Gesture g = new Gesture();
		g.swipe = swipe;
		handlers(g);
	}
}
