// The host's part of input for the Unity stand-in: keys, touches and swipes through Input, clicks (NGUI's OnClick/OnPress),
// contacts (Unity's 2D physics messages), animation events and immediate-GUI clicks. Plus the KeyCode enum.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static partial class Host
	{
		static string guiClick;
		/// <summary>Text of every GUI label and button drawn in the last OnGUI pass.</summary>
		public static readonly List<string> GuiTexts = new List<string>();

		/// <summary>Holds a key down for the next frame.</summary>
		public static void Key(KeyCode k) { Input.Press(k); }

		/// <summary>A tap at a screen position: touch began one frame, ended the next.</summary>
		public static void Touch(Vector2 screen)
		{
			Input.QueueTouches(new[] { new[] { new Touch { position = screen, phase = TouchPhase.Began } }, new[] { new Touch { position = screen, phase = TouchPhase.Ended } } });
		}

		/// <summary>A finger held at a screen position for a number of frames, then lifted.</summary>
		public static void Hold(Vector2 screen, int frames)
		{
			List<Touch[]> f = new List<Touch[]> { new[] { new Touch { position = screen, phase = TouchPhase.Began } } };
			for (int i = 0; i < frames; i++) f.Add(new[] { new Touch { position = screen, phase = TouchPhase.Stationary, deltaTime = Time.deltaTime } });
			f.Add(new[] { new Touch { position = screen, phase = TouchPhase.Ended } });
			Input.QueueTouches(f);
		}

		/// <summary>A swipe across the screen's middle: "up", "down", "left" or "right", over five frames.</summary>
		public static void Swipe(string direction)
		{
			Vector2 d = direction == "up" ? Vector2.up : direction == "down" ? Vector2.down : direction == "left" ? Vector2.left : direction == "right" ? Vector2.right : throw new ArgumentException("swipe " + direction);
			Vector2 start = new Vector2(Screen.width / 2f, Screen.height / 2f);
			float length = Screen.height * 0.4f;
			List<Touch[]> f = new List<Touch[]> { new[] { new Touch { position = start, phase = TouchPhase.Began } } };
			for (int i = 1; i <= 4; i++)
			{
				TouchPhase ph = i == 4 ? TouchPhase.Ended : TouchPhase.Moved;
				f.Add(new[] { new Touch { position = start + d * (length * i / 4f), deltaPosition = d * (length / 4f), deltaTime = 1f / 60f, phase = ph } });
			}
			Input.QueueTouches(f);
		}

		/// <summary>NGUI's click: OnPress(true), OnPress(false) and OnClick to an active object.</summary>
		public static bool Click(GameObject go)
		{
			if (go == null || !go.activeInHierarchy) return false;
			Collider2D c2 = go.GetComponent<Collider2D>();
			Collider c3 = go.GetComponent<Collider>();
			if ((c2 != null || c3 != null) && !(c2 != null && c2.enabled) && !(c3 != null && c3.enabled)) return false;
			bool got = Send(go, "OnPress", true, true);
			Send(go, "OnPress", false, true);
			return Send(go, "OnClick", null, true) | got;
		}

		/// <summary>Finds an active object by name anywhere in the scene (Find by path first).</summary>
		public static GameObject Named(string name)
		{
			return GameObject.Find(name) ?? scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		/// <summary>A trigger contact: OnTrigger{phase}2D to both sides, each with the other's collider.</summary>
		public static void Trigger(GameObject a, GameObject b, string phase = "Enter") { Trigger(a, a.GetComponent<Collider2D>(), b, b.GetComponent<Collider2D>(), phase); }
		internal static void Trigger(GameObject a, Collider2D ca, GameObject b, Collider2D cb, string phase = "Enter")
		{
			Send(a, "OnTrigger" + phase + "2D", cb, true);
			Send(b, "OnTrigger" + phase + "2D", ca, true);
		}

		/// <summary>A collision: OnCollisionEnter2D to both sides with a Collision2D that names the other.</summary>
		internal static void Collide(Collider2D ca, Collider2D cb, Vector2 relativeVelocity)
		{
			Vector2 p = (ca.transform.position + cb.transform.position) / 2f;
			Send(ca.gameObject, "OnCollisionEnter2D", new Collision2D { collider = cb, otherCollider = ca, relativeVelocity = relativeVelocity, contacts = new[] { new ContactPoint2D { point = p, collider = cb, otherCollider = ca } } }, true);
			Send(cb.gameObject, "OnCollisionEnter2D", new Collision2D { collider = ca, otherCollider = cb, relativeVelocity = -relativeVelocity, contacts = new[] { new ContactPoint2D { point = p, collider = ca, otherCollider = cb } } }, true);
		}

		/// <summary>An animation event: the named function on the animated object's scripts.</summary>
		public static bool AnimationEvent(GameObject go, string function, object argument = null) { return Send(go, function, argument, true); }

		/// <summary>Clicks the immediate-GUI button with this text during the next OnGUI pass.</summary>
		public static void ClickGui(string text) { guiClick = text; }

		internal static bool GuiButton(string text)
		{
			GuiLabel(text);
			if (guiClick == null || guiClick != text) return false;
			guiClick = null;
			return true;
		}
		internal static void GuiLabel(string text)
		{
			if (Time.frameCount != guiFrame) { GuiTexts.Clear(); guiFrame = Time.frameCount; }
			GuiTexts.Add(text);
		}
		static int guiFrame = -1;
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
		A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
		N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
		Delete = 127, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279,
		PageUp = 280, PageDown = 281, F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286,
		RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
		Mouse0 = 323, Mouse1 = 324, Mouse2 = 325, Menu = 319
	}
}
