// Replaces GoKit's GoSpline: a smooth route (Catmull-Rom through its points) read from a route file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public class GoSpline
{
	List<Vector3> _points = new List<Vector3>();
	/// <summary>Route length from the first point to each point (straight segments).</summary>
	List<float> _distances = new List<float>();

	/// <summary>Loads the route from Application.streamingAssetsPath: routeName, with ".txt" added
	/// when it has no extension (new GoSpline("demoRoute") reads StreamingAssets/demoRoute.txt).
	/// Text, one point a line: "x y z" or "x,y,z"; empty lines and lines starting with # are skipped.</summary>
	public GoSpline(string routeName)
	{
		foreach (string line in File.ReadAllLines(routePath(routeName)))
		{
			string s = line.Trim();
			if (s.Length == 0 || s.StartsWith("#")) continue;
			string[] parts = s.Split(new char[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
			float[] v = new float[3];
			for (int i = 0; i < 3 && i < parts.Length; i++) v[i] = float.Parse(parts[i], CultureInfo.InvariantCulture);
			_points.Add(new Vector3(v[0], v[1], v[2]));
		}
		float d = 0f;
		for (int i = 0; i < _points.Count; i++)
		{
			if (i > 0) d += (_points[i] - _points[i - 1]).magnitude;
			_distances.Add(d);
		}
	}

	static string routePath(string routeName)
	{
		if (!Path.HasExtension(routeName)) routeName += ".txt";
		return Path.Combine(Application.streamingAssetsPath, routeName);
	}

	/// <summary>The point at a ratio 0..1 of the route's length.</summary>
	internal Vector3 getPoint(float t)
	{
		int count = _points.Count;
		if (count == 0) return Vector3.zero;
		if (count == 1 || t <= 0f) return _points[0];
		if (t >= 1f) return _points[count - 1];
		float target = t * _distances[count - 1];
		int seg = 0;
		while (seg < count - 2 && _distances[seg + 1] < target) seg++;
		float len = _distances[seg + 1] - _distances[seg];
		float u = len > 0f ? (target - _distances[seg]) / len : 0f;
		Vector3 p0 = _points[Math.Max(seg - 1, 0)];
		Vector3 p1 = _points[seg];
		Vector3 p2 = _points[seg + 1];
		Vector3 p3 = _points[Math.Min(seg + 2, count - 1)];
		float u2 = u * u;
		float u3 = u2 * u;
		return (p1 * 2f + (p2 - p0) * u + (p0 * 2f - p1 * 5f + p2 * 4f - p3) * u2 + (p1 * 3f - p0 - p2 * 3f + p3) * u3) * 0.5f;
	}
}
