// Stand-in for UnityEngine's rendering, audio, animation and immediate GUI: state only, nothing is drawn or heard.
// Camera does the real orthographic screen/world/viewport conversions; renderers get OnBecameVisible/Invisible from the main camera's view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public partial class Texture : Object { public int width = 1, height = 1; public FilterMode filterMode; public TextureWrapMode wrapMode; }
	public partial class Texture2D : Texture { public Texture2D() { } public Texture2D(int w, int h) { width = w; height = h; } }
	public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
	public enum TextureWrapMode { Repeat = 0, Clamp = 1 }
	public partial class Font : Object { public Material material; }
	public partial class Shader : Object { public static Shader Find(string n) { return new Shader { name = n }; } }
	public partial class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
		public Shader shader;
		public Vector2 mainTextureOffset, mainTextureScale = Vector2.one;
		public int renderQueue;
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public Material() { }
		/// <summary>
		/// Copies only texture, color, shader and name, where Unity copies every property.
		/// </summary>
		public Material(Material m) { mainTexture = m.mainTexture; color = m.color; shader = m.shader; name = m.name; }
		public Material(Shader s) { shader = s; }
		public void SetColor(string p, Color c) { if (p == "_Color") color = c; else props[p] = c; }
		public Color GetColor(string p) { object v; return p == "_Color" ? color : props.TryGetValue(p, out v) ? (Color)v : Color.clear; }
		public void SetFloat(string p, float f) { props[p] = f; }
		public float GetFloat(string p) { object v; return props.TryGetValue(p, out v) ? (float)v : 0f; }
		public void SetTexture(string p, Texture t) { if (p == "_MainTex") mainTexture = t; else props[p] = t; }
		/// <summary>
		/// Claims the color and main texture for any material, whatever its shader, where Unity
		/// answers from the shader's properties.
		/// </summary>
		public bool HasProperty(string p) { return p == "_Color" || p == "_MainTex" || props.ContainsKey(p); }
	}
	public partial class Sprite : Object
	{
		public Texture2D texture;
		public Rect rect = new Rect(0, 0, 100, 100);
		public Bounds bounds = new Bounds(Vector3.zero, Vector3.one);
		/// <summary>
		/// The pivot is ignored and bounds stay the default unit box, where Unity derives both from
		/// the rect and pivot.
		/// </summary>
		public static Sprite Create(Texture2D t, Rect r, Vector2 pivot) { return new Sprite { texture = t, rect = r }; }
	}
	public partial class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public int[] triangles = new int[0];
		public Vector2[] uv = new Vector2[0];
		public Color[] colors = new Color[0];
		public Bounds bounds;
		public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; colors = new Color[0]; }
		/// <summary>
		/// Both recalculations do nothing, so bounds keep whatever was assigned, where Unity
		/// computes them from the vertices.
		/// </summary>
		public void RecalculateBounds() { }
		public void RecalculateNormals() { }
	}

	public partial class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
		Material[] mats;
		public string sortingLayerName = "Default";
		public int sortingOrder;
		public int sortingLayerID;
		public bool isVisible { get; private set; }
		public Material material
		{
			// Hands back the shared material itself, so changes reach every renderer sharing it;
			// Unity's material makes a copy for this renderer first.
			get { if (sharedMaterial == null) sharedMaterial = new Material { name = name }; return sharedMaterial; }
			set { sharedMaterial = value; }
		}
		public Material[] materials { get { return mats ?? (mats = new[] { material }); } set { mats = value; if (value != null && value.Length > 0) sharedMaterial = value[0]; } }
		public Material[] sharedMaterials { get { return materials; } set { materials = value; } }
		/// <summary>
		/// A unit box sized by scale at the position, ignoring the sprite or mesh, where Unity's
		/// bounds fit what is drawn.
		/// </summary>
		public virtual Bounds bounds { get { Vector3 s = transform.lossyScale; return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), 0)); } }

		internal static void CheckVisibility()
		{
			Camera cam = Camera.main;
			if (cam == null) return;
			// Only the main camera's view is tested, where Unity counts a renderer visible to any
			// camera, scene view included.
			Bounds view = cam.ViewBounds();
			foreach (GameObject go in Host.scene.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.comps.ToArray())
				{
					Renderer r = c as Renderer;
					if (r == null || r.destroyed) continue;
					bool v = r.enabled && view.Intersects(r.bounds);
					if (v == r.isVisible) continue;
					r.isVisible = v;
					Host.Send(go, v ? "OnBecameVisible" : "OnBecameInvisible", null, true);
				}
			}
		}
	}

	public partial class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public bool flipX, flipY;
	}
	public partial class MeshRenderer : Renderer { }
	public partial class MeshFilter : Component { public Mesh mesh = new Mesh(); public Mesh sharedMesh { get { return mesh; } set { mesh = value; } } }
	public partial class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh = new Mesh();
		public Transform[] bones = new Transform[0];
		/// <summary>
		/// Copies the unskinned vertices and triangles only; bones and pose play no part, unlike
		/// Unity.
		/// </summary>
		public void BakeMesh(Mesh m) { m.vertices = (Vector3[])sharedMesh.vertices.Clone(); m.triangles = (int[])sharedMesh.triangles.Clone(); }
	}
	public partial class LineRenderer : Renderer
	{
		readonly Dictionary<int, Vector3> points = new Dictionary<int, Vector3>();
		public int positionCount;
		public void SetVertexCount(int n) { positionCount = n; }
		public void SetPosition(int i, Vector3 p) { points[i] = p; }
		public void SetWidth(float a, float b) { }
		public void SetColors(Color a, Color b) { }
	}
	public partial class TrailRenderer : Renderer { public float time = 5f, startWidth = 1f, endWidth = 1f; public bool autodestruct; }
	public partial class ParticleSystemRenderer : Renderer { }

	public partial class ParticleSystem : Component
	{
		bool playing;
		public bool playOnAwake = true;
		public bool loop = true;
		public bool enableEmission = true;
		public float emissionRate = 10f;
		public float duration = 5f;
		public float startDelay;
		public float startLifetime = 5f;
		public float startSpeed = 5f;
		public float startSize = 1f;
		public float startRotation;
		public Color startColor = Color.white;
		public float gravityModifier;
		public float playbackSpeed = 1f;
		public float time;
		public int maxParticles = 1000;
		public int particleCount { get; private set; }
		public bool isPlaying { get { return playing; } }
		public bool isStopped { get { return !playing; } }
		public bool isPaused { get; private set; }
		public void Play() { Play(true); }
		public void Play(bool withChildren) { playing = true; playedAt = Time.time; isPaused = false; Each(withChildren, p => { p.playing = true; p.isPaused = false; }); }
		public void Stop() { Stop(true); }
		public void Stop(bool withChildren) { playing = false; Each(withChildren, p => p.playing = false); }
		/// <summary>
		/// isPlaying stays true while paused, whereas Unity reports a paused system as not playing.
		/// </summary>
		public void Pause() { isPaused = true; }
		public void Clear() { particleCount = 0; }
		/// <summary>
		/// The children flag is ignored and only this system is cleared, unlike Unity, which also
		/// clears children when it is true.
		/// </summary>
		public void Clear(bool withChildren) { particleCount = 0; }
		/// <summary>
		/// Only Emit raises the count; playing emits nothing here and particles never age away,
		/// unlike Unity.
		/// </summary>
		public void Emit(int n) { particleCount = Math.Min(maxParticles, particleCount + n); }
		public void Simulate(float t) { }
		public bool IsAlive() { return IsAlive(true); }
		// A system that does not loop dies once it has emitted for its duration and the last particles lived out.
		public bool IsAlive(bool withChildren) { return (playing && (loop || Time.time < playedAt + startDelay + duration + startLifetime)) || particleCount > 0; }
		float playedAt;
		void Each(bool children, Action<ParticleSystem> a) { if (children) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) if (p != this) a(p); }
	}

	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

	public partial class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f, farClipPlane = 1000f;
		public float depth;
		public int cullingMask = -1;
		public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0);
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public Rect rect = new Rect(0, 0, 1, 1);
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.scene.ToArray())
					if (go.tag == "MainCamera" && go.activeInHierarchy) { Camera c = go.GetComponent<Camera>(); if (c != null && c.enabled) return c; }
				return null;
			}
		}
		public static Camera current { get { return main; } }
		public static Camera[] allCameras { get { return Object.FindObjectsOfType<Camera>(); } }
		/// <summary>
		/// Setting aspect is ignored and it always follows the pixel size, where Unity keeps a set
		/// aspect until ResetAspect.
		/// </summary>
		public float aspect { get { return pixelWidth / (float)pixelHeight; } set { } }
		public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
		public int pixelHeight { get { return (int)(Screen.height * rect.height); } }
		public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, pixelWidth, pixelHeight); } }

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			// Always uses orthographic math, even when orthographic is false, where Unity then
			// projects through the field of view.
			Vector3 local = new Vector3((v.x * 2f - 1f) * orthographicSize * aspect, (v.y * 2f - 1f) * orthographicSize, v.z);
			return transform.position + transform.rotation * local;
		}
		public Vector3 WorldToViewportPoint(Vector3 w)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (w - transform.position);
			return new Vector3(local.x / (orthographicSize * aspect) * 0.5f + 0.5f, local.y / orthographicSize * 0.5f + 0.5f, local.z);
		}
		public Vector3 ScreenToViewportPoint(Vector3 s) { Rect p = pixelRect; return new Vector3((s.x - p.x) / p.width, (s.y - p.y) / p.height, s.z); }
		public Vector3 ViewportToScreenPoint(Vector3 v) { Rect p = pixelRect; return new Vector3(p.x + v.x * p.width, p.y + v.y * p.height, v.z); }
		public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(ScreenToViewportPoint(s)); }
		public Vector3 WorldToScreenPoint(Vector3 w) { return ViewportToScreenPoint(WorldToViewportPoint(w)); }
		public Ray ScreenPointToRay(Vector3 s) { return new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane)), transform.forward); }
		public Ray ViewportPointToRay(Vector3 v) { return new Ray(ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane)), transform.forward); }
		internal Bounds ViewBounds()
		{
			Vector3 p = transform.position;
			return new Bounds(new Vector3(p.x, p.y, 0), new Vector3(orthographicSize * aspect * 2f, orthographicSize * 2f, 0));
		}
	}

	public partial struct AnimatorStateInfo
	{
		internal string state;
		public float normalizedTime { get; internal set; }
		/// <summary>
		/// Fixed at one second, where Unity gives the playing clip's length.
		/// </summary>
		public float length { get { return 1f; } }
		public bool IsName(string n) { return state == n || (state != null && state.EndsWith("." + n)); }
		public int nameHash { get { return Animator.StringToHash(state ?? ""); } }
		public int shortNameHash { get { return nameHash; } }
	}

	public partial class RuntimeAnimatorController : Object { }

	public partial class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();
		/// <summary>The state each layer last played (layer -1 is the default layer 0).</summary>
		public readonly Dictionary<int, string> States = new Dictionary<int, string>();
		public float speed = 1f;
		public bool applyRootMotion;
		public RuntimeAnimatorController runtimeAnimatorController;
		public int layerCount = 1;
		/// <summary>
		/// Yields other ints than Unity's own hash, so these ids agree only with other calls into
		/// this stub.
		/// </summary>
		public static int StringToHash(string n) { unchecked { int h = 0; foreach (char c in n) h = h * 31 + c; return h; } }
		public void SetBool(string n, bool v) { parameters[n] = v; }
		/// <summary>
		/// Stored under the id's digits, so GetBool by name misses it; in Unity both forms address
		/// one parameter.
		/// </summary>
		public void SetBool(int id, bool v) { parameters[id.ToString()] = v; }
		public bool GetBool(string n) { object v; return parameters.TryGetValue(n, out v) && v is bool && (bool)v; }
		public void SetFloat(string n, float v) { parameters[n] = v; }
		/// <summary>
		/// Damping is ignored and the value is set at once.
		/// </summary>
		public void SetFloat(string n, float v, float damp, float dt) { parameters[n] = v; }
		public float GetFloat(string n) { object v; return parameters.TryGetValue(n, out v) && v is float ? (float)v : 0f; }
		public void SetInteger(string n, int v) { parameters[n] = v; }
		public int GetInteger(string n) { object v; return parameters.TryGetValue(n, out v) && v is int ? (int)v : 0; }
		public void SetTrigger(string n) { parameters[n] = true; }
		public void ResetTrigger(string n) { parameters[n] = false; }
		public void Play(string state) { Play(state, -1, 0f); }
		public void Play(string state, int layer) { Play(state, layer, 0f); }
		public void Play(string state, int layer, float normalizedTime) { States[Math.Max(layer, 0)] = state; }
		public void CrossFade(string state, float t) { Play(state, -1, 0f); }
		public void CrossFade(string state, float t, int layer) { Play(state, layer, 0f); }
		public void CrossFade(string state, float t, int layer, float normalizedTime) { Play(state, layer, normalizedTime); }
		public void SetLayerWeight(int layer, float w) { layerWeights[layer] = w; }
		public float GetLayerWeight(int layer) { float w; return layerWeights.TryGetValue(layer, out w) ? w : layer == 0 ? 1f : 0f; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { string s; States.TryGetValue(layer, out s); return new AnimatorStateInfo { state = s }; }
		public void Rebind() { }
	}

	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }

	public partial class AnimationClip : Object { public float length = 1f; public WrapMode wrapMode; }
	public partial class AnimationState
	{
		public string name;
		public float speed = 1f, time, normalizedTime, weight;
		public bool enabled;
		public WrapMode wrapMode;
		public float length = 1f;
		public AnimationClip clip;
	}

	public partial class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string Playing;
		public bool isPlaying { get { return Playing != null; } }
		public AnimationState this[string n] { get { AnimationState s; if (!states.TryGetValue(n, out s)) states[n] = s = new AnimationState { name = n }; return s; } }
		public bool Play() { return Play(clip != null ? clip.name : ""); }
		/// <summary>
		/// Returns true for any name and makes a state for it, where Unity returns false when there
		/// is no such clip.
		/// </summary>
		public bool Play(string n) { Playing = n; this[n].time = 0; return true; }
		public bool Play(PlayMode m) { return Play(); }
		public bool Play(string n, PlayMode m) { return Play(n); }
		public void CrossFade(string n) { Play(n); }
		public void CrossFade(string n, float t) { Play(n); }
		public AnimationState PlayQueued(string n) { Play(n); return this[n]; }
		public void Stop() { Playing = null; }
		public void Stop(string n) { if (Playing == n) Playing = null; }
		public void Rewind() { foreach (AnimationState s in states.Values) s.time = 0; }
		public void Rewind(string n) { this[n].time = 0; }
		public void Sample() { }
		public bool IsPlaying(string n) { return Playing == n; }
		public void AddClip(AnimationClip c, string n) { this[n].clip = c; }
		public IEnumerator GetEnumerator() { return states.Values.ToList().GetEnumerator(); }
	}

	public partial class AudioClip : Object
	{
		public float length = 1f;
		public int samples, channels = 1, frequency = 44100;
	}

	public static partial class AudioListener
	{
		public static float volume = 1f;
		public static bool pause;
	}

	public partial class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool mute;
		public bool playOnAwake = true;
		public float time;
		public float spatialBlend;
		public float panStereo;
		public int priority = 128;
		public float minDistance = 1f, maxDistance = 500f;
		/// <summary>Clips played with PlayOneShot, in order.</summary>
		public readonly List<AudioClip> OneShots = new List<AudioClip>();
		bool played, paused;
		float startedAt, pausedAt;
		/// <summary>Played with a clip that loops or whose length/|pitch| (unscaled time, as audio runs) has not passed.</summary>
		public bool isPlaying { get { return played && !paused && clip != null && (loop || Time.unscaledTime - startedAt < clip.length / Mathf.Abs(pitch)); } }
		public void Play() { played = true; paused = false; startedAt = Time.unscaledTime; time = 0; }
		/// <summary>
		/// The delay is ignored and play starts now, as it does in PlayDelayed.
		/// </summary>
		public void Play(ulong delay) { Play(); }
		public void PlayDelayed(float d) { Play(); }
		public void PlayOneShot(AudioClip c) { OneShots.Add(c); }
		public void PlayOneShot(AudioClip c, float v) { OneShots.Add(c); }
		public void Stop() { played = false; }
		public void Pause() { if (played && !paused) { paused = true; pausedAt = Time.unscaledTime; } }
		public void UnPause() { if (paused) { paused = false; startedAt += Time.unscaledTime - pausedAt; } }
		/// <summary>
		/// No sound is made and no temporary object is created, unlike Unity.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip c, Vector3 p) { }
		public static void PlayClipAtPoint(AudioClip c, Vector3 p, float v) { }
	}

	public partial class GUIStyle
	{
		public int fontSize;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyle() { }
		/// <summary>
		/// Copies only font size and alignment, where Unity copies the whole style.
		/// </summary>
		public GUIStyle(GUIStyle o) { fontSize = o.fontSize; alignment = o.alignment; }
		public static GUIStyle none { get { return new GUIStyle(); } }
	}
	public partial class GUIStyleState { public Color textColor; public Texture2D background; }
	public partial class GUISkin : Object { public GUIStyle label = new GUIStyle(), button = new GUIStyle(), box = new GUIStyle(); }
	public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
	public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
	public partial class GUIContent { public string text; public GUIContent() { } public GUIContent(string t) { text = t; } }

	/// <summary>Immediate-mode GUI: buttons answer the click the host delivered (Host.ClickGui); labels are recorded for the frame.</summary>
	public static partial class GUI
	{
		public static Color color = Color.white;
		public static Color backgroundColor = Color.white;
		public static Color contentColor = Color.white;
		public static bool enabled = true;
		public static int depth;
		public static GUISkin skin = new GUISkin();
		public static bool Button(Rect r, string text) { return Host.GuiButton(text); }
		public static bool Button(Rect r, string text, GUIStyle s) { return Host.GuiButton(text); }
		public static bool Button(Rect r, GUIContent c) { return Host.GuiButton(c.text); }
		public static bool RepeatButton(Rect r, string text) { return Host.GuiButton(text); }
		public static void Label(Rect r, string text) { Host.GuiLabel(text); }
		public static void Label(Rect r, string text, GUIStyle s) { Host.GuiLabel(text); }
		public static void Box(Rect r, string text) { Host.GuiLabel(text); }
		public static bool Toggle(Rect r, bool v, string text) { return Host.GuiButton(text) ? !v : v; }
		public static void DrawTexture(Rect r, Texture t) { }
		public static float HorizontalSlider(Rect r, float v, float a, float b) { return v; }
	}

	public static partial class GUILayout
	{
		public static bool Button(string text, params GUILayoutOption[] o) { return Host.GuiButton(text); }
		public static void Label(string text, params GUILayoutOption[] o) { Host.GuiLabel(text); }
		public static void BeginArea(Rect r) { }
		public static void EndArea() { }
		public static void BeginHorizontal(params GUILayoutOption[] o) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] o) { }
		public static void EndVertical() { }
		public static void Space(float p) { }
		public static void FlexibleSpace() { }
		public static GUILayoutOption Width(float w) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float h) { return new GUILayoutOption(); }
	}
	public sealed partial class GUILayoutOption { }

	public partial class GUIText : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
		public Material material = new Material();
		public Font font;
		public int fontSize;
		public Vector2 pixelOffset;
		public TextAnchor anchor;
	}

	public static partial class Gizmos
	{
		public static Color color;
		public static void DrawLine(Vector3 a, Vector3 b) { }
		public static void DrawWireSphere(Vector3 c, float r) { }
		public static void DrawSphere(Vector3 c, float r) { }
		public static void DrawWireCube(Vector3 c, Vector3 s) { }
	}
}
