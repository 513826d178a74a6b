// Stand-in for UnityEngine's application services: Time, Application, Screen, Input, PlayerPrefs, Resources, Debug, Handheld.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static partial class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get { return inFixed ? fixedDeltaTime : delta; } }
		public static float unscaledDeltaTime { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float fixedDeltaTime = 0.02f;
		/// <summary>
		/// Always equal to time here; Unity's fixedTime is the time of the latest FixedUpdate step
		/// and can lag behind time.
		/// </summary>
		public static float fixedTime { get { return time; } }
		public static float timeScale = 1f;
		public static float realtimeSinceStartup { get; private set; }
		public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }
		public static int frameCount { get; internal set; }
		public static float smoothDeltaTime { get { return deltaTime; } }
		internal static float delta, levelLoadTime;
		internal static bool inFixed;
		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt;
			unscaledTime += dt;
			realtimeSinceStartup += dt;
			// No cap is applied: Unity clamps deltaTime to maximumDeltaTime, while here a dt of 1
			// gives deltaTime 1.
			delta = dt * timeScale;
			time += delta;
		}
		internal static void Reset()
		{
			time = 0; delta = 0; unscaledDeltaTime = 0; unscaledTime = 0; realtimeSinceStartup = 0; levelLoadTime = 0;
			frameCount = 0; timeScale = 1; fixedDeltaTime = 0.02f; inFixed = false;
		}
	}

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public static partial class Application
	{
		internal static int level;
		internal static string levelName = "";
		/// <summary>Set by Quit: the start ends when it sees it.</summary>
		public static bool QuitRequested { get; private set; }
		/// <summary>Pages OpenURL was asked to open (recorded, never opened).</summary>
		public static readonly List<string> OpenedUrls = new List<string>();
		public static int loadedLevel { get { return level; } }
		public static string loadedLevelName { get { return levelName; } }
		/// <summary>
		/// Fixed answers: always an Android device outside the editor, whatever machine runs the
		/// code, where Unity reports the real platform.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isEditor { get { return false; } }
		public static bool isMobilePlatform { get { return true; } }
		public static string unityVersion { get { return "5.0.0f4"; } }
		public static int targetFrameRate = -1;
		public static bool runInBackground;
		/// <summary>The folder "StreamingAssets" next to the running program's files.</summary>
		public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }
		public static void LoadLevel(int index) { Host.RequestLoad(index, false); }
		public static void LoadLevel(string name) { Host.RequestLoad(name, false); }
		public static AsyncOperation LoadLevelAsync(int index) { return Host.RequestLoad(index, false); }
		public static AsyncOperation LoadLevelAsync(string name) { return Host.RequestLoad(name, false); }
		public static void LoadLevelAdditive(int index) { Host.RequestLoad(index, true); }
		public static void LoadLevelAdditive(string name) { Host.RequestLoad(name, true); }
		public static AsyncOperation LoadLevelAdditiveAsync(int index) { return Host.RequestLoad(index, true); }
		public static AsyncOperation LoadLevelAdditiveAsync(string name) { return Host.RequestLoad(name, true); }
		/// <summary>
		/// Only sets the flag; Unity's Quit closes the player.
		/// </summary>
		public static void Quit() { QuitRequested = true; }
		public static void OpenURL(string url) { OpenedUrls.Add(url); }
		internal static void Reset() { level = 0; levelName = ""; QuitRequested = false; OpenedUrls.Clear(); targetFrameRate = -1; }
	}

	public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }
	public static partial class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

	public static partial class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static float dpi { get { return 320f; } }
		public static int sleepTimeout = SleepTimeout.SystemSetting;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
	}

	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

	public partial struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static partial class Input
	{
		static HashSet<KeyCode> pending = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static Queue<Touch[]> touchFrames = new Queue<Touch[]>();
		static Touch[] current = new Touch[0];
		static bool mouseDown, mouseHeld, mouseUp;
		public static Vector3 mousePosition { get; private set; }
		public static bool multiTouchEnabled = true;
		/// <summary>
		/// Always zero; Unity reports the device accelerometer.
		/// </summary>
		public static Vector3 acceleration { get { return Vector3.zero; } }

		public static bool GetKeyDown(KeyCode k) { return down.Contains(k); }
		public static bool GetKey(KeyCode k) { return held.Contains(k); }
		public static bool GetKeyUp(KeyCode k) { return up.Contains(k); }
		public static bool GetKeyDown(string k) { KeyCode c; return Enum.TryParse(k, true, out c) && GetKeyDown(c); }
		public static bool GetKey(string k) { KeyCode c; return Enum.TryParse(k, true, out c) && GetKey(c); }
		/// <summary>
		/// Only "Jump" and "Fire1" are known; any other name gives false, where Unity throws for a
		/// button that is not set up.
		/// </summary>
		public static bool GetButtonDown(string b) { return b == "Jump" ? GetKeyDown(KeyCode.Space) : b == "Fire1" && (GetKeyDown(KeyCode.LeftControl) || mouseDown); }
		public static bool GetButton(string b) { return b == "Jump" ? GetKey(KeyCode.Space) : b == "Fire1" && (GetKey(KeyCode.LeftControl) || mouseHeld); }
		public static bool GetButtonUp(string b) { return b == "Jump" ? GetKeyUp(KeyCode.Space) : b == "Fire1" && (GetKeyUp(KeyCode.LeftControl) || mouseUp); }
		public static float GetAxis(string axis)
		{
			// Gives -1, 0 or 1 at once with no smoothing, unlike Unity's GetAxis; Right and Left
			// held together give 1 - 1 = 0.
			if (axis == "Horizontal") return (GetKey(KeyCode.RightArrow) || GetKey(KeyCode.D) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) || GetKey(KeyCode.A) ? 1 : 0);
			if (axis == "Vertical") return (GetKey(KeyCode.UpArrow) || GetKey(KeyCode.W) ? 1 : 0) - (GetKey(KeyCode.DownArrow) || GetKey(KeyCode.S) ? 1 : 0);
			return 0;
		}
		public static float GetAxisRaw(string axis) { return GetAxis(axis); }
		public static bool GetMouseButtonDown(int b) { return b == 0 && mouseDown; }
		public static bool GetMouseButton(int b) { return b == 0 && mouseHeld; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && mouseUp; }
		public static int touchCount { get { return current.Length; } }
		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static Touch GetTouch(int i) { return current[i]; }

		/// <summary>Host: the key is held for the next frame.</summary>
		internal static void Press(KeyCode k) { pending.Add(k); }
		/// <summary>Host: one touch state per coming frame.</summary>
		internal static void QueueTouches(IEnumerable<Touch[]> frames) { foreach (Touch[] f in frames) touchFrames.Enqueue(f); }

		internal static void BeginFrame()
		{
			// A pressed key lasts one frame: Press(Space) before frame 1 gives down and held in
			// frame 1, then up in frame 2; pressing again before each frame reports GetKeyDown
			// every frame, unlike Unity.
			HashSet<KeyCode> was = new HashSet<KeyCode>(held);
			down = new HashSet<KeyCode>(pending);
			held = new HashSet<KeyCode>(pending);
			up = new HashSet<KeyCode>(was.Where(k => !held.Contains(k)));
			pending.Clear();
			current = touchFrames.Count > 0 ? touchFrames.Dequeue() : new Touch[0];
			bool wasHeld = mouseHeld;
			mouseHeld = current.Length > 0 && current[0].phase != TouchPhase.Ended && current[0].phase != TouchPhase.Canceled;
			mouseDown = current.Length > 0 && current[0].phase == TouchPhase.Began;
			mouseUp = wasHeld && !mouseHeld;
			if (current.Length > 0) mousePosition = current[0].position;
		}
		internal static void EndFrame() { }
		internal static void Reset()
		{
			pending.Clear(); down.Clear(); held.Clear(); up.Clear(); touchFrames.Clear(); current = new Touch[0];
			mouseDown = mouseHeld = mouseUp = false; mousePosition = Vector3.zero;
		}
	}

	public static partial class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		static string loadedFrom;
		/// <summary>
		/// Reads Host.PrefsFile on first use or when that path changes, dropping unsaved values;
		/// with no PrefsFile set, prefs live only in memory, unlike Unity, which always keeps them
		/// on the device.
		/// </summary>
		static void Open()
		{
			if (Host.PrefsFile == null || loadedFrom == Host.PrefsFile) return;
			loadedFrom = Host.PrefsFile;
			prefs.Clear();
			if (!File.Exists(Host.PrefsFile)) return;
			foreach (string line in File.ReadAllLines(Host.PrefsFile))
			{
				string[] p = line.Split(new[] { '\t' }, 3);
				if (p.Length < 3) continue;
				string v = Uri.UnescapeDataString(p[2]);
				prefs[Uri.UnescapeDataString(p[1])] = p[0] == "i" ? (object)int.Parse(v) : p[0] == "f" ? (object)float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : v;
			}
		}
		public static void SetInt(string key, int value) { Open(); prefs[key] = value; }
		public static void SetFloat(string key, float value) { Open(); prefs[key] = value; }
		public static void SetString(string key, string value) { Open(); prefs[key] = value; }
		public static int GetInt(string key, int def = 0) { Open(); object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : def; }
		public static float GetFloat(string key, float def = 0) { Open(); object v; return prefs.TryGetValue(key, out v) && v is float ? (float)v : def; }
		public static string GetString(string key, string def = "") { Open(); object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : def; }
		public static bool HasKey(string key) { Open(); return prefs.ContainsKey(key); }
		public static void DeleteKey(string key) { Open(); prefs.Remove(key); }
		public static void DeleteAll() { Open(); prefs.Clear(); }
		public static void Save()
		{
			if (Host.PrefsFile == null) return;
			Open();
			File.WriteAllLines(Host.PrefsFile, prefs.Select(p => (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + Uri.EscapeDataString(p.Key) + "\t"
				+ Uri.EscapeDataString(Convert.ToString(p.Value, System.Globalization.CultureInfo.InvariantCulture))));
		}
		internal static void Reset() { prefs.Clear(); loadedFrom = null; }
	}

	public partial class ResourceRequest : AsyncOperation
	{
		internal Object loaded;
		public Object asset { get { return loaded; } }
	}

	public static partial class Resources
	{
		static readonly Type[] placeholders = { typeof(AudioClip), typeof(Texture), typeof(Texture2D), typeof(Material), typeof(Font), typeof(Sprite) };
		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type type)
		{
			Object o;
			if (Host.resources.TryGetValue(path, out o))
			{
				if (o is GameObject && typeof(Component).IsAssignableFrom(type)) return ((GameObject)o).GetComponent(type);
				return type.IsInstanceOfType(o) ? o : null;
			}
			// For a missing path, only these placeholder types get a new empty asset, named and
			// cached by path; other types give null, as Unity gives for any missing asset.
			if (!placeholders.Contains(type)) return null;
			o = (Object)Activator.CreateInstance(type);
			o.name = path;
			Host.resources[path] = o;
			return o;
		}
		public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
		/// <summary>
		/// Completes at once, unlike Unity, which loads over later frames.
		/// </summary>
		public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest { loaded = Load(path, type), done = true }; }
		public static void UnloadAsset(Object asset) { }
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { done = true }; }
	}

	public static partial class Debug
	{
		public static void Log(object message) { Write(message); }
		public static void Log(object message, Object context) { Write(message); }
		public static void LogWarning(object message) { Write(message); }
		public static void LogWarning(object message, Object context) { Write(message); }
		/// <summary>
		/// Unlike Unity, an error also goes to Host.Error.
		/// </summary>
		public static void LogError(object message) { Write(message); Host.Error(Convert.ToString(message)); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception e) { Host.Report(e); }
		public static void DrawLine(Vector3 a, Vector3 b) { }
		public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
		public static void DrawLine(Vector3 a, Vector3 b, Color c, float d) { }
		public static void DrawRay(Vector3 a, Vector3 d) { }
		public static void DrawRay(Vector3 a, Vector3 d, Color c) { }
		public static void Break() { }
		public static bool isDebugBuild { get { return false; } }
		static void Write(object m)
		{
			string s = Convert.ToString(m);
			if (Host.Log.Count > 5000) Host.Log.RemoveAt(0);
			Host.Log.Add(s);
			if (Host.LogWriter != null) Host.LogWriter.WriteLine(s);
		}
	}

	public enum FullScreenMovieControlMode { Full = 0, Minimal = 1, CancelOnInput = 2, Hidden = 3 }
	public enum FullScreenMovieScalingMode { None = 0, AspectFit = 1, AspectFill = 2, Fill = 3 }

	public static partial class Handheld
	{
		/// <summary>Movies asked for (recorded: the device plays them, nothing here).</summary>
		public static readonly List<string> PlayedMovies = new List<string>();
		/// <summary>
		/// Returns at once; on a device Unity pauses the game while the movie plays.
		/// </summary>
		public static bool PlayFullScreenMovie(string path) { PlayedMovies.Add(path); return true; }
		public static bool PlayFullScreenMovie(string path, Color bg) { return PlayFullScreenMovie(path); }
		public static bool PlayFullScreenMovie(string path, Color bg, FullScreenMovieControlMode mode) { return PlayFullScreenMovie(path); }
		public static bool PlayFullScreenMovie(string path, Color bg, FullScreenMovieControlMode mode, FullScreenMovieScalingMode scaling) { return PlayFullScreenMovie(path); }
		public static void Vibrate() { }
	}
}
