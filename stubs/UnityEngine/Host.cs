// Stand-in for the Unity engine's player loop, and the host's part that drives it (frames, scenes, resources, input).
// No game script calls Host: the start (play/) and the tests do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public static partial class Host
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<MonoBehaviour> startQueue = new List<MonoBehaviour>();
		internal static List<Coroutine> routines = new List<Coroutine>();
		internal static List<Invocation> invokes = new List<Invocation>();
		static List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static List<Action> posted = new List<Action>();
		internal static int makingAssets, building;
		static Dictionary<string, Action> scenesByName = new Dictionary<string, Action>();
		static Dictionary<int, string> sceneNames = new Dictionary<int, string>();
		internal static Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static Load pendingLoad;
		static float fixedAccumulator;

		/// <summary>Raised by Reset after every object is dropped: stubs clear their statics here.</summary>
		public static event Action Resetting;
		/// <summary>Errors and exceptions the scripts logged (Unity logs them and goes on), and a writer to print each to as it happens (none by default).</summary>
		public static readonly List<string> Errors = new List<string>();
		public static System.IO.TextWriter ErrorWriter;
		/// <summary>Everything Debug.Log printed, and a writer to echo it to (none by default).</summary>
		public static readonly List<string> Log = new List<string>();
		public static System.IO.TextWriter LogWriter;
		/// <summary>Where PlayerPrefs.Save writes (none by default: prefs stay in memory).</summary>
		public static string PrefsFile;

		internal sealed class Load { public string name; public bool additive; public AsyncOperation op; }
		internal sealed class Invocation { public MonoBehaviour owner; public string method; public float time, rate; }

		// ---- host API ----

		public static void Reset()
		{
			// The old objects are destroyed as at quit (OnDisable, OnDestroy), so statics holding them compare equal to null
			// and static events lose the listeners that unsubscribe.
			building = 0;
			foreach (GameObject g in scene.ToArray()) if (g.tr.par == null && !g.destroyed) DoDestroy(g);
			scene.Clear(); behaviours.Clear(); startQueue.Clear(); routines.Clear(); invokes.Clear();
			destroyQueue.Clear(); posted.Clear(); scenesByName.Clear(); sceneNames.Clear(); resources.Clear();
			pendingLoad = null; fixedAccumulator = 0; makingAssets = 0; building = 0;
			Errors.Clear(); Log.Clear(); PrefsFile = null; guiClick = null;
			// The scripts' statics start from their defaults, as in a new player process.
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				if (a.GetName().Name == "Assembly-CSharp")
					foreach (Type t in a.GetTypes())
						foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
							if (!f.IsLiteral && !f.IsInitOnly && !t.ContainsGenericParameters) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			// Random.seed = 1 gives every reset the same random sequence, unlike a Unity player,
			// which seeds its generator differently at each start.
			Time.Reset(); Input.Reset(); PlayerPrefs.Reset(); Physics2D.Reset(); Application.Reset(); Handheld.PlayedMovies.Clear(); GuiTexts.Clear(); Random.seed = 1;
			AudioListener.volume = 1;
			if (Resetting != null) Resetting();
		}

		/// <summary>Registers the builder of a scene, by build index and name.</summary>
		public static void Scene(int index, string name, Action build) { sceneNames[index] = name; scenesByName[name] = build; }
		/// <summary>Registers the builder of a scene loaded by name only.</summary>
		public static void Scene(string name, Action build) { scenesByName[name] = build; }
		/// <summary>Loads a scene now, as Application.LoadLevel does at the end of a frame.</summary>
		public static void LoadScene(int index) { DoLoad(new Load { name = SceneName(index) }); }
		/// <summary>Makes a prefab: an asset GameObject outside the scene, its components not woken.</summary>
		public static GameObject Prefab(string name, Action<GameObject> build)
		{
			makingAssets++;
			try { GameObject go = new GameObject(name); if (build != null) build(go); return go; }
			finally { makingAssets--; }
		}
		/// <summary>Registers what Resources.Load returns for a path.</summary>
		public static void Resource(string path, Object asset) { resources[path] = asset; }
		/// <summary>Runs an action at the start of the next frame (a service's asynchronous answer).</summary>
		public static void Post(Action a) { posted.Add(a); }

		public static void Run(float seconds, float dt = 1f / 60f)
		{
			for (float t = 0; t < seconds - 1e-6f; t += dt) Frame(dt);
		}

		public static void Frame(float dt = 1f / 60f)
		{
			Input.BeginFrame();
			foreach (Action a in posted.ToArray()) { posted.Remove(a); Guard(a); }
			Time.Advance(dt);
			RunStarts();
			fixedAccumulator += Time.deltaTime;
			float frameDelta = Time.deltaTime;
			while (fixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0)
			{
				fixedAccumulator -= Time.fixedDeltaTime;
				Time.inFixed = true;
				foreach (MonoBehaviour mb in Live()) if (mb.fixedUpdate != null) Guard(mb.fixedUpdate);
				Physics2D.Step(Time.fixedDeltaTime);
				Resume(c => c.wait is WaitForFixedUpdate);
				Time.inFixed = false;
			}
			foreach (MonoBehaviour mb in Live()) if (mb.update != null) Guard(mb.update);
			RunInvokes();
			int frame = Time.frameCount;
			Resume(c => c.frame < frame && (c.wait == null || (!(c.wait is YieldInstruction) && !(c.wait is IEnumerator))
				|| (c.wait is WaitForSeconds && Time.time >= c.until)
				|| (c.wait is Coroutine && ((Coroutine)c.wait).done)
				|| (c.wait is AsyncOperation && ((AsyncOperation)c.wait).isDone)));
			foreach (MonoBehaviour mb in Live()) if (mb.lateUpdate != null) Guard(mb.lateUpdate);
			Renderer.CheckVisibility();
			foreach (MonoBehaviour mb in Live()) if (mb.onGui != null) Guard(mb.onGui);
			guiClick = null;
			Resume(c => c.wait is WaitForEndOfFrame);
			foreach (KeyValuePair<Object, float> d in destroyQueue.ToArray())
				if (d.Value <= Time.time) { destroyQueue.Remove(d); DoDestroy(d.Key); }
			if (pendingLoad != null) { Load l = pendingLoad; pendingLoad = null; DoLoad(l); }
			Input.EndFrame();
			Time.frameCount++;
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.started && mb.onEnabled && !mb.destroyed) yield return mb;
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour mb in startQueue.ToArray())
			{
				if (mb.destroyed) { startQueue.Remove(mb); continue; }
				if (!mb.onEnabled || mb.started) continue;
				startQueue.Remove(mb);
				mb.started = true;
				Call(mb, "Start", null);
			}
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.time > Time.time || !invokes.Contains(i)) continue;
				if (i.owner.destroyed) { invokes.Remove(i); continue; }
				if (i.rate >= 0) i.time += Math.Max(i.rate, 1e-4f); else invokes.Remove(i);
				Call(i.owner, i.method, null);
			}
		}

		internal static void AddInvoke(MonoBehaviour mb, string method, float time, float rate)
		{
			invokes.Add(new Invocation { owner = mb, method = method, time = Time.time + time, rate = rate });
		}

		internal static void Guard(Action a)
		{
			try { a(); }
			catch (Exception e) { Report(e); }
		}

		internal static void Report(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			string s = e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace;
			Error(s);
			if (LogWriter != null) LogWriter.WriteLine(s);
		}

		internal static void Error(string s)
		{
			Errors.Add(s);
			if (ErrorWriter != null) ErrorWriter.WriteLine(s);
		}

		// ---- scripts: methods by name ----

		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		internal static MethodInfo FindMethod(Type t, string name)
		{
			Dictionary<string, MethodInfo> d;
			if (!methods.TryGetValue(t, out d)) methods[t] = d = new Dictionary<string, MethodInfo>();
			MethodInfo m;
			if (d.TryGetValue(name, out m)) return m;
			for (Type x = t; x != null && x != typeof(MonoBehaviour) && m == null; x = x.BaseType)
			{
				MethodInfo[] ms = x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(mi => mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsGenericMethod).OrderBy(mi => mi.GetParameters().Length).ToArray();
				if (ms.Length > 0) m = ms[0];
			}
			return d[name] = m;
		}

		/// <summary>Calls a script method by name with 0 or 1 argument; an IEnumerator result runs as a coroutine.</summary>
		internal static bool Call(MonoBehaviour mb, string name, object arg)
		{
			MethodInfo m = FindMethod(mb.GetType(), name);
			if (m == null) return false;
			object r = null;
			try
			{
				ParameterInfo[] ps = m.GetParameters();
				object[] args = null;
				if (ps.Length == 1)
				{
					Type pt = ps[0].ParameterType;
					if (arg == null && pt.IsValueType) arg = Activator.CreateInstance(pt);
					else if (arg != null && !pt.IsInstanceOfType(arg) && arg is IConvertible && typeof(IConvertible).IsAssignableFrom(pt)) arg = Convert.ChangeType(arg, pt);
					args = new object[] { arg };
				}
				r = m.Invoke(mb, args);
			}
			catch (Exception e) { Report(e); return true; }
			if (r is IEnumerator) StartRoutine(mb, (IEnumerator)r, name);
			return true;
		}

		internal static bool Send(GameObject go, string method, object value, bool activeOnly)
		{
			if (go == null || (activeOnly && !go.activeInHierarchy)) return false;
			bool got = false;
			foreach (Component c in go.comps.ToArray())
				if (c is MonoBehaviour && !c.destroyed) got |= Call((MonoBehaviour)c, method, value);
			return got;
		}

		// ---- life cycle ----

		internal static Component AddComponent(GameObject go, Type t)
		{
			foreach (RequireComponent rc in t.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type need in rc.types) if (need != null && go.GetComponent(need) == null) AddComponent(go, need);
			Component c = (Component)Activator.CreateInstance(t);
			c.go = go;
			Serializer.Init(c);
			go.comps.Add(c);
			if (c is MonoBehaviour && !go.asset)
			{
				behaviours.Add((MonoBehaviour)c);
				RefreshOne((MonoBehaviour)c);
			}
			return c;
		}

		internal static void Refresh(GameObject go)
		{
			if (building > 0 || go.asset) return;
			foreach (Component c in go.comps.ToArray()) if (c is MonoBehaviour) RefreshOne((MonoBehaviour)c);
			foreach (Transform k in go.tr.kids.ToArray()) Refresh(k.go);
		}

		internal static void RefreshOne(MonoBehaviour mb)
		{
			if (building > 0 || mb.go == null || mb.go.asset || mb.destroyed) return;
			bool act = mb.go.activeInHierarchy;
			if (act && !mb.awoken)
			{
				mb.awoken = true;
				mb.update = Bind(mb, "Update");
				mb.fixedUpdate = Bind(mb, "FixedUpdate");
				mb.lateUpdate = Bind(mb, "LateUpdate");
				mb.onGui = Bind(mb, "OnGUI");
				startQueue.Add(mb);
				Call(mb, "Awake", null);
				if (mb.destroyed || !mb.go.activeInHierarchy) return;
			}
			bool should = act && mb.on && mb.awoken;
			if (should && !mb.onEnabled) { mb.onEnabled = true; Call(mb, "OnEnable", null); }
			else if (!should && mb.onEnabled) { mb.onEnabled = false; Call(mb, "OnDisable", null); }
			if (!act) foreach (Coroutine c in mb.routines.ToArray()) c.Stop();
		}

		static Action Bind(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindMethod(mb.GetType(), name);
			if (m == null || m.GetParameters().Length != 0) return null;
			if (m.ReturnType == typeof(void)) return (Action)Delegate.CreateDelegate(typeof(Action), mb, m);
			return () => Call(mb, name, null);
		}

		internal static void QueueDestroy(Object o, float t)
		{
			if (!destroyQueue.Any(d => ReferenceEquals(d.Key, o) && d.Value <= Time.time + t))
				destroyQueue.Add(new KeyValuePair<Object, float>(o, Time.time + t));
		}

		internal static void DoDestroy(Object o)
		{
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				List<GameObject> all = go.GetComponentsInChildren<Transform>(true).Select(t => t.go).ToList();
				foreach (GameObject g in all)
					foreach (Component c in g.comps.ToArray())
						if (c is MonoBehaviour && ((MonoBehaviour)c).onEnabled) { ((MonoBehaviour)c).onEnabled = false; Call((MonoBehaviour)c, "OnDisable", null); }
				foreach (GameObject g in all)
					foreach (Component c in g.comps.ToArray())
						if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Call((MonoBehaviour)c, "OnDestroy", null);
				foreach (GameObject g in all)
				{
					foreach (Component c in g.comps) Drop(c);
					g.destroyed = true;
					scene.Remove(g);
				}
				if (go.tr.par != null) { go.tr.par.kids.Remove(go.tr); go.tr.par = null; }
				return;
			}
			Component comp = o as Component;
			if (comp != null)
			{
				if (comp is Transform) { DoDestroy(comp.go); return; }
				MonoBehaviour mb = comp as MonoBehaviour;
				if (mb != null && mb.onEnabled) { mb.onEnabled = false; Call(mb, "OnDisable", null); }
				if (mb != null && mb.awoken) Call(mb, "OnDestroy", null);
				Drop(comp);
				comp.go.comps.Remove(comp);
				return;
			}
			o.destroyed = true;
		}

		static void Drop(Component c)
		{
			c.destroyed = true;
			MonoBehaviour mb = c as MonoBehaviour;
			if (ReferenceEquals(mb, null)) return;
			foreach (Coroutine r in mb.routines.ToArray()) r.Stop();
			invokes.RemoveAll(i => i.owner == mb);
			behaviours.Remove(mb);
			startQueue.Remove(mb);
		}

		// ---- coroutines ----

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator e, string method)
		{
			if (e == null) return null;
			Coroutine c = new Coroutine { owner = owner, root = e, method = method };
			if (!owner.go.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!"); c.done = true; return c; }
			c.stack.Push(e);
			owner.routines.Add(c);
			routines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			while (!c.done)
			{
				if (c.stack.Count == 0) { Finish(c); return; }
				IEnumerator top = c.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception ex) { Report(ex); Finish(c); return; }
				if (c.done) return;
				if (!moved) { c.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
				c.wait = y;
				c.frame = Time.frameCount;
				if (y is WaitForSeconds) c.until = Time.time + ((WaitForSeconds)y).seconds;
				return;
			}
		}

		static void Finish(Coroutine c) { c.Stop(); routines.Remove(c); }

		static void Resume(Func<Coroutine, bool> ready)
		{
			foreach (Coroutine c in routines.ToArray())
			{
				if (c.done) { routines.Remove(c); continue; }
				if (ready(c)) Step(c);
			}
		}

		// ---- scenes ----

		static string SceneName(int index) { string n; return sceneNames.TryGetValue(index, out n) ? n : index.ToString(); }

		internal static AsyncOperation RequestLoad(string name, bool additive)
		{
			AsyncOperation op = new AsyncOperation();
			pendingLoad = new Load { name = name, additive = additive, op = op };
			return op;
		}
		internal static AsyncOperation RequestLoad(int index, bool additive) { return RequestLoad(SceneName(index), additive); }

		static void DoLoad(Load l)
		{
			Action build;
			if (!scenesByName.TryGetValue(l.name, out build)) { Debug.LogError("Level '" + l.name + "' couldn't be loaded: no builder registered"); return; }
			if (!l.additive)
			{
				foreach (GameObject go in scene.ToArray())
					if (go.tr.par == null && !go.keep && !go.destroyed) DoDestroy(go);
				destroyQueue.RemoveAll(d => d.Key.destroyed);
				int idx = sceneNames.FirstOrDefault(p => p.Value == l.name).Key;
				Application.level = sceneNames.ContainsValue(l.name) ? idx : -1;
				Application.levelName = l.name;
				Time.levelLoadTime = Time.time;
			}
			Build(build);
			if (!l.additive)
				foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.onEnabled) Call(mb, "OnLevelWasLoaded", Application.level);
			if (l.op != null) l.op.done = true;
		}

		/// <summary>Runs a builder as a scene load does: every object is created and set up before any Awake runs.</summary>
		public static void Build(Action build)
		{
			building++;
			try { build(); }
			finally { building--; }
			if (building == 0) foreach (GameObject go in scene.ToArray()) if (go.tr.par == null) Refresh(go);
		}

		// ---- Instantiate ----

		internal static Object Clone(Object original, Vector3? pos, Quaternion? rot)
		{
			if (ReferenceEquals(original, null)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original is Component ? ((Component)original).go : null);
			if (src == null)
			{
				Object copy = original.Copy();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			building++;
			GameObject root;
			try
			{
				root = CloneTree(src, map);
				foreach (KeyValuePair<object, object> p in map.ToArray())
					if (p.Key is Component && !(p.Key is Transform)) Serializer.Copy((Component)p.Key, (Component)p.Value, map);
				root.name = src.name + "(Clone)";
				root.tr.par = null;
				if (pos.HasValue) root.tr.lp = pos.Value;
				if (rot.HasValue) root.tr.lr = rot.Value;
			}
			finally { building--; }
			Refresh(root);
			return original is GameObject ? (Object)root : (Object)map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
		{
			GameObject g = new GameObject(src.name);
			map[src] = g; map[src.tr] = g.tr;
			g.selfActive = src.selfActive; g.tag = src.tag; g.layer = src.layer;
			g.tr.lp = src.tr.lp; g.tr.lr = src.tr.lr; g.tr.ls = src.tr.ls;
			foreach (Component c in src.comps)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.go = g;
				g.comps.Add(n);
				map[c] = n;
				if (n is MonoBehaviour && !g.asset) behaviours.Add((MonoBehaviour)n);
			}
			foreach (Transform k in src.tr.kids)
			{
				GameObject kc = CloneTree(k.go, map);
				kc.tr.par = g.tr;
				g.tr.kids.Add(kc.tr);
			}
			return g;
		}
	}

	public partial class Object
	{
		internal Object Copy() { return (Object)MemberwiseClone(); }
	}

	public sealed partial class Coroutine
	{
		internal int frame;
	}

	public sealed partial class RequireComponent
	{
	}

	/// <summary>Unity's serializer rules as far as Instantiate and AddComponent show them.</summary>
	internal static class Serializer
	{
		static bool IsEngineBase(Type t) { return t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component) || t == typeof(Object) || t == typeof(object); }
		static bool StubType(Type t) { return t.Assembly == typeof(Object).Assembly; }

		static IEnumerable<FieldInfo> Fields(Type type, bool all)
		{
			for (Type t = type; t != null && !IsEngineBase(t); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					if (!all && !f.IsPublic && f.GetCustomAttribute(typeof(SerializeField)) == null) continue;
					if (!Serializable(f.FieldType)) continue;
					yield return f;
				}
		}

		internal static bool Serializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			// Unity serializes neither jagged arrays nor nested containers. Here the element test
			// recurses, so int[][] and List<List<int>> count as serializable and are filled in and
			// copied.
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			if (t.IsGenericType || t.IsAbstract || t.IsInterface || typeof(Delegate).IsAssignableFrom(t)) return false;
			return t.IsValueType ? (t.Namespace == "UnityEngine" || t.IsSerializable) : t.IsSerializable && t.GetCustomAttribute(typeof(SerializableAttribute), false) != null;
		}

		internal static void Init(object o) { Init(o, 0); }
		static void Init(object o, int depth)
		{
			// Unity follows nested serializable classes down to a depth limit of 10. Here null
			// fields stop being filled once the depth passes six.
			if (depth > 6) return;
			foreach (FieldInfo f in Fields(o.GetType(), false))
			{
				if (f.FieldType.IsValueType || typeof(Object).IsAssignableFrom(f.FieldType) || f.GetValue(o) != null) continue;
				Type t = f.FieldType;
				if (t == typeof(string)) f.SetValue(o, "");
				else if (t.IsArray) f.SetValue(o, Array.CreateInstance(t.GetElementType(), 0));
				else if (t.IsGenericType) f.SetValue(o, Activator.CreateInstance(t));
				else { object n = New(t); Init(n, depth + 1); f.SetValue(o, n); }
			}
		}

		static object New(Type t) { return t.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t); }

		internal static void Copy(object src, object dst, Dictionary<object, object> map)
		{
			foreach (FieldInfo f in Fields(src.GetType(), StubType(src.GetType())))
				f.SetValue(dst, Value(f.GetValue(src), map));
		}

		static object Value(object v, Dictionary<object, object> map)
		{
			if (v == null) return null;
			Object u = v as Object;
			if (!ReferenceEquals(u, null)) { object m; return map.TryGetValue(u, out m) ? m : u; }
			Type t = v.GetType();
			if (t.IsValueType || v is string) return v;
			Array a = v as Array;
			if (a != null)
			{
				Array n = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(Value(a.GetValue(i), map), i);
				return n;
			}
			IList l = v as IList;
			if (l != null)
			{
				IList n = (IList)Activator.CreateInstance(t);
				foreach (object x in l) n.Add(Value(x, map));
				return n;
			}
			object c = New(t);
			Copy(v, c, map);
			return c;
		}
	}
}
