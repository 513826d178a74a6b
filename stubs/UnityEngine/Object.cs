// Stand-in for UnityEngine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour (life cycle driven by Host).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSave = 52, HideAndDontSave = 61 }

	public partial class Object
	{
		internal bool destroyed;
		string objName = "";
		public virtual string name { get { return objName; } set { objName = value; } }
		public HideFlags hideFlags;
		static int nextId = 1;
		readonly int id = nextId++;
		public int GetInstanceID() { return id; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { Object u = o as Object; return o == null ? IsNull(this) : u != null && this == u; }
		public override int GetHashCode() { return id; }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static Object Instantiate(Object original) { return Host.Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Host.Clone(original, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Host.Clone(original, null, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Host.Clone(original, position, rotation); }
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (!IsNull(obj)) Host.QueueDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) Host.DoDestroy(obj); }
		public static void DestroyObject(Object obj, float t = 0f) { Destroy(obj, t); }
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj is Component ? ((Component)obj).gameObject : null);
			if (go != null) go.transform.root.gameObject.keep = true;
		}
		public static Object FindObjectOfType(Type t) { return FindObjectsOfType(t).FirstOrDefault(); }
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
		public static Object[] FindObjectsOfType(Type t)
		{
			List<Object> r = new List<Object>();
			foreach (GameObject go in Host.scene.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				if (t.IsInstanceOfType(go)) r.Add(go);
				foreach (Component c in go.comps)
					if (t.IsInstanceOfType(c) && !(c is Behaviour && !((Behaviour)c).enabled)) r.Add(c);
			}
			Array typed = Array.CreateInstance(t, r.Count);
			for (int i = 0; i < r.Count; i++) typed.SetValue(r[i], i);
			return (Object[])typed;
		}
	}

	public sealed partial class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal readonly Transform tr;
		internal bool selfActive = true;
		internal bool asset;
		internal bool keep;
		string tagName = "Untagged";
		public int layer;
		public bool isStatic;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			asset = Host.makingAssets > 0;
			tr = new Transform();
			tr.go = this;
			comps.Add(tr);
			if (!asset) Host.scene.Add(this);
			foreach (Type t in components) AddComponent(t);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return tr; } }
		/// <summary>
		/// Any string is accepted as a tag here, whereas Unity's tag setter rejects, with an error,
		/// a tag that is not defined in the project's tag list.
		/// </summary>
		public string tag { get { return tagName; } set { tagName = value; } }
		public bool CompareTag(string t) { return tagName == t; }
		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy { get { return selfActive && !destroyed && (tr.par == null || tr.par.go.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public void SetActive(bool value)
		{
			if (selfActive == value) return;
			selfActive = value;
			Host.Refresh(this);
		}
		public void SetActiveRecursively(bool value) { foreach (Transform t in tr.GetComponentsInChildren<Transform>(true)) t.go.SetActive(value); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t) { return Host.AddComponent(this, t); }
		public T GetComponent<T>() { foreach (Component c in comps) if (c is T && !c.destroyed) return (T)(object)c; return default(T); }
		public Component GetComponent(Type t) { foreach (Component c in comps) if (t.IsInstanceOfType(c) && !c.destroyed) return c; return null; }
		public Component GetComponent(string type) { foreach (Component c in comps) if (c.GetType().Name == type && !c.destroyed) return c; return null; }
		public T[] GetComponents<T>() { return comps.Where(c => c is T && !c.destroyed).Cast<T>().ToArray(); }
		public Component[] GetComponents(Type t) { return comps.Where(c => t.IsInstanceOfType(c) && !c.destroyed).ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>(false).FirstOrDefault(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
		public Component GetComponentInChildren(Type t) { return GetComponentsInChildren(t, false).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> r = new List<T>();
			Collect(this, includeInactive, c => { if (c is T) r.Add((T)(object)c); });
			return r.ToArray();
		}
		public Component[] GetComponentsInChildren(Type t, bool includeInactive = false)
		{
			List<Component> r = new List<Component>();
			Collect(this, includeInactive, c => { if (t.IsInstanceOfType(c)) r.Add(c); });
			return r.ToArray();
		}
		static void Collect(GameObject g, bool inactive, Action<Component> f)
		{
			if (!inactive && !g.activeInHierarchy && !g.asset) return;
			foreach (Component c in g.comps.ToArray()) if (!c.destroyed) f(c);
			foreach (Transform k in g.tr.kids.ToArray()) Collect(k.go, inactive, f);
		}
		/// <summary>
		/// Components on inactive ancestors are returned here as well, whereas Unity's
		/// GetComponentInParent without an includeInactive argument only returns components on
		/// active GameObjects.
		/// </summary>
		public T GetComponentInParent<T>()
		{
			for (Transform t = tr; t != null; t = t.par) { T c = t.go.GetComponent<T>(); if (c != null) return c; }
			return default(T);
		}
		/// <summary>
		/// The includeInactive argument is ignored, so components on inactive ancestors are always
		/// included, unlike Unity, which leaves them out when includeInactive is false.
		/// </summary>
		public T[] GetComponentsInParent<T>(bool includeInactive = false)
		{
			List<T> r = new List<T>();
			for (Transform t = tr; t != null; t = t.par) r.AddRange(t.go.GetComponents<T>());
			return r.ToArray();
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!Host.Send(this, methodName, value, true) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}
		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool got = false;
			for (Transform t = tr; t != null; t = t.par) got |= Host.Send(t.go, methodName, value, true);
			if (!got && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, null, options); }
		public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, object value) { BroadcastMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
		public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
		{
			bool got = false;
			foreach (Transform t in tr.GetComponentsInChildren<Transform>(false)) got |= Host.Send(t.go, methodName, value, true);
			if (!got && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			string[] path = name.TrimStart('/').Split('/');
			foreach (GameObject go in Host.scene.ToArray())
			{
				if (!go.activeInHierarchy || go.name != path[path.Length - 1]) continue;
				Transform t = go.tr;
				bool ok = true;
				for (int i = path.Length - 2; i >= 0 && ok; i--) { t = t.par; ok = t != null && t.name == path[i]; }
				if (ok && (!name.StartsWith("/") || t.par == null)) return go;
			}
			return null;
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
		/// <summary>
		/// A tag that is not defined gives an empty array here, and so null from
		/// FindGameObjectWithTag and FindWithTag, unlike Unity, which throws UnityException.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.scene.Where(g => g.activeInHierarchy && g.tagName == tag).ToArray(); }
		/// <summary>
		/// Only a MeshRenderer is added here, whereas Unity's CreatePrimitive also adds a
		/// MeshFilter holding the primitive's mesh and a matching collider.
		/// </summary>
		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject go = new GameObject(type.ToString());
			go.AddComponent<MeshRenderer>();
			return go;
		}
	}

	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

	public partial class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.tr; } }
		public override string name { get { return go != null ? go.name : base.name; } set { if (go != null) go.name = value; else base.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public bool CompareTag(string t) { return go.CompareTag(t); }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(Type t) { return go.GetComponent(t); }
		public Component GetComponent(string t) { return go.GetComponent(t); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public Component[] GetComponents(Type t) { return go.GetComponents(t); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentInChildren<T>(includeInactive); }
		public Component GetComponentInChildren(Type t) { return go.GetComponentInChildren(t); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
		public Component[] GetComponentsInChildren(Type t, bool includeInactive = false) { return go.GetComponentsInChildren(t, includeInactive); }
		public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
		public T[] GetComponentsInParent<T>(bool includeInactive = false) { return go.GetComponentsInParent<T>(includeInactive); }
		public void SendMessage(string m) { go.SendMessage(m); }
		public void SendMessage(string m, object v) { go.SendMessage(m, v); }
		public void SendMessage(string m, SendMessageOptions o) { go.SendMessage(m, o); }
		public void SendMessage(string m, object v, SendMessageOptions o) { go.SendMessage(m, v, o); }
		public void SendMessageUpwards(string m, object v = null, SendMessageOptions o = SendMessageOptions.RequireReceiver) { go.SendMessageUpwards(m, v, o); }
		public void BroadcastMessage(string m) { go.BroadcastMessage(m); }
		public void BroadcastMessage(string m, object v) { go.BroadcastMessage(m, v); }
		public void BroadcastMessage(string m, SendMessageOptions o) { go.BroadcastMessage(m, o); }
		public void BroadcastMessage(string m, object v, SendMessageOptions o) { go.BroadcastMessage(m, v, o); }
	}

	public partial class Behaviour : Component
	{
		internal bool on = true;
		public bool enabled
		{
			get { return on; }
			set { if (on == value) return; on = value; if (this is MonoBehaviour) Host.RefreshOne((MonoBehaviour)this); }
		}
		public bool isActiveAndEnabled { get { return on && go != null && go.activeInHierarchy; } }
	}

	public partial class MonoBehaviour : Behaviour
	{
		internal bool awoken, onEnabled, started;
		internal List<Coroutine> routines = new List<Coroutine>();
		internal Action update, fixedUpdate, lateUpdate, onGui;
		public bool useGUILayout = true;

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time) { Host.AddInvoke(this, methodName, time, -1); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Host.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { Host.invokes.RemoveAll(i => i.owner == this); }
		public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }
		public bool IsInvoking() { return Host.invokes.Any(i => i.owner == this); }
		public bool IsInvoking(string methodName) { return Host.invokes.Any(i => i.owner == this && i.method == methodName); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartRoutine(this, routine, null); }
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Host.FindMethod(GetType(), methodName);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			object r = m.Invoke(this, m.GetParameters().Length == 1 ? new object[] { value } : null);
			return Host.StartRoutine(this, (IEnumerator)r, methodName);
		}
		public void StopCoroutine(string methodName) { foreach (Coroutine c in routines.ToArray()) if (c.method == methodName) c.Stop(); }
		public void StopCoroutine(IEnumerator routine) { foreach (Coroutine c in routines.ToArray()) if (c.root == routine) c.Stop(); }
		public void StopCoroutine(Coroutine routine) { if (routine != null) routine.Stop(); }
		public void StopAllCoroutines() { foreach (Coroutine c in routines.ToArray()) c.Stop(); }
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed partial class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal string method;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal float until;
		internal bool done;
		internal void Stop() { done = true; if (!ReferenceEquals(owner, null)) owner.routines.Remove(this); }
	}

	public partial class AsyncOperation : YieldInstruction
	{
		internal bool done;
		public bool isDone { get { return done; } }
		/// <summary>
		/// Progress jumps straight from 0 to 1 here, whereas Unity reports intermediate values
		/// while the operation runs.
		/// </summary>
		public float progress { get { return done ? 1f : 0f; } }
		public bool allowSceneActivation = true;
		public int priority;
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed partial class RequireComponent : Attribute { internal Type[] types; public RequireComponent(Type t) { types = new[] { t }; } public RequireComponent(Type a, Type b) { types = new[] { a, b }; } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
	/// <summary>
	/// These attribute constructors discard their arguments, whereas Unity's versions keep them,
	/// for example RangeAttribute.min and max, TooltipAttribute.tooltip, HeaderAttribute.header and
	/// SpaceAttribute.height.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string t) { } }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string t) { } }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public sealed class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float h) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class MultilineAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.Method)] public sealed class ContextMenu : Attribute { public ContextMenu(string n) { } }
}
