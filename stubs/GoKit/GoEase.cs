// Replaces GoKit's easing curves (namespace GoEase, which src/IntManager.cs imports).
using System;

namespace GoEase
{
	/// <summary>Maps a linear ratio 0..1 to the eased ratio of a GoEaseType (0 at start, 1 at end).</summary>
	public static class GoEaseCurves
	{
		const float Back = 1.70158f;

		public static float ease(GoEaseType type, float t)
		{
			if (t <= 0f) return 0f;
			if (t >= 1f) return 1f;
			switch (type)
			{
				case GoEaseType.QuadIn:
					return t * t;
				case GoEaseType.QuadOut:
					return t * (2f - t);
				case GoEaseType.QuadInOut:
					return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
				case GoEaseType.QuartInOut:
				{
					if (t < 0.5f) return 8f * t * t * t * t;
					float u = 1f - t;
					return 1f - 8f * u * u * u * u;
				}
				case GoEaseType.SineOut:
					return (float)Math.Sin(t * Math.PI / 2.0);
				case GoEaseType.SineIn:
					return 1f - (float)Math.Cos(t * Math.PI / 2.0);
				case GoEaseType.BackIn:
					return t * t * ((Back + 1f) * t - Back);
				case GoEaseType.BackOut:
				{
					float u = t - 1f;
					return u * u * ((Back + 1f) * u + Back) + 1f;
				}
				case GoEaseType.BackInOut:
				{
					float s = Back * 1.525f;
					float u = t * 2f;
					if (u < 1f) return 0.5f * (u * u * ((s + 1f) * u - s));
					u -= 2f;
					return 0.5f * (u * u * ((s + 1f) * u + s) + 2f);
				}
				case GoEaseType.ElasticOut:
					return (float)(Math.Pow(2.0, -10.0 * t) * Math.Sin((t * 10.0 - 0.75) * (2.0 * Math.PI / 3.0))) + 1f;
				case GoEaseType.CircOut:
				{
					float u = t - 1f;
					return (float)Math.Sqrt(1f - u * u);
				}
				case GoEaseType.BounceOut:
					return bounceOut(t);
				case GoEaseType.Punch:
					// A fast hit past the end value that settles back onto it; the overshoot stays
					// under 7% of the change, so a time scale punched down to 0.1 stays positive.
					return 1f - (float)(Math.Exp(-8.0 * t) * Math.Cos(3.0 * Math.PI * t));
				default:
					return t;
			}
		}

		static float bounceOut(float t)
		{
			const float n = 7.5625f;
			const float d = 2.75f;
			if (t < 1f / d) return n * t * t;
			if (t < 2f / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
			if (t < 2.5f / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
			t -= 2.625f / d;
			return n * t * t + 0.984375f;
		}
	}
}
