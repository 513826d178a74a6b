// The start's helpers for scene builders: plain objects named as the game's scripts look them up.
using System;
using UnityEngine;

namespace Play
{
	public static class Budowa
	{
		public static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0)
		{
			GameObject go = new GameObject(name);
			if (parent != null) go.transform.SetParent(parent, false);
			go.transform.localPosition = new Vector3(x, y, 0);
			return go;
		}

		public static T Obj<T>(string name, Transform parent = null, float x = 0, float y = 0) where T : Component
		{
			return Obj(name, parent, x, y).AddComponent<T>();
		}

		public static GameObject Off(GameObject go)
		{
			go.SetActive(false);
			return go;
		}

		public static UILabel Label(string name, Transform parent, string text = "")
		{
			UILabel l = Obj<UILabel>(name, parent);
			l.text = text;
			return l;
		}

		/// <summary>A label that FontSetup re-texts with Org.Teksty[id] in the chosen language.</summary>
		public static UILabel Tekst(string name, Transform parent, int id)
		{
			return Tekst(Label(name, parent), id);
		}

		/// <summary>Gives a label its FontSetup: the chosen language's font and Org.Teksty[id], or only the font where a script writes the text (modyfikowalne).</summary>
		public static UILabel Tekst(UILabel l, int id, bool modyfikowalne = false)
		{
			FontSetup f = l.gameObject.AddComponent<FontSetup>();
			f.Label = l;
			f.id = id;
			f.Modyfikowalne = modyfikowalne;
			return l;
		}

		public static UISprite Sprite(string name, Transform parent)
		{
			return Obj<UISprite>(name, parent);
		}

		/// <summary>A clickable NGUI button: the script and a collider, as NGUI's raycast needs.</summary>
		public static T Button<T>(string name, Transform parent) where T : Component
		{
			GameObject go = Obj(name, parent);
			go.AddComponent<BoxCollider>();
			return go.AddComponent<T>();
		}

		/// <summary>An NGUI button whose click calls a method of a script, as the scene's inspector wires it.</summary>
		public static UIButton Button(string name, Transform parent, MonoBehaviour target, string method)
		{
			UIButton b = Button<UIButton>(name, parent);
			b.onClick.Add(new EventDelegate(target, method));
			return b;
		}

		public static UISprite[] Sprites(string name, Transform parent, int n)
		{
			UISprite[] s = new UISprite[n];
			for (int i = 0; i < n; i++) s[i] = Sprite(name + i, parent);
			return s;
		}

		public static GameObject[] Objs(string name, Transform parent, int n)
		{
			GameObject[] g = new GameObject[n];
			for (int i = 0; i < n; i++) g[i] = Obj(name + i, parent);
			return g;
		}

		public static Material Mat(string name)
		{
			return new Material { name = name };
		}

		public static UIFont Font(string name)
		{
			UIFont f = Obj<UIFont>(name);
			f.material = Mat(name);
			return f;
		}

		public static AudioClip Clip(string name)
		{
			return Resources.Load<AudioClip>(name);
		}

		/// <summary>A prefab: an asset object outside the scene.</summary>
		public static Transform Prefab(string name, Action<GameObject> build = null)
		{
			return Host.Prefab(name, build).transform;
		}

		/// <summary>A prefab registered under a Resources path.</summary>
		public static Transform Resource(string path, Action<GameObject> build = null)
		{
			Transform t = Prefab(path.Substring(path.LastIndexOf('/') + 1), build);
			Host.Resource(path, t.gameObject);
			return t;
		}

		/// <summary>A pool object: PoolManager names pools after their GameObject ("P" or "PPool").</summary>
		public static GameObject Pool(string name)
		{
			GameObject go = Obj(name + "Pool");
			go.AddComponent<PathologicalGames.SpawnPool>();
			return go;
		}
	}
}
