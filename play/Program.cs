// The start: opens the menu and plays typed commands, one a line, until quit or the game exits; the scripts' errors go to standard error.
using System;
using System.Linq;
using UnityEngine;

namespace Play
{
	public static class Program
	{
		public static void Main()
		{
			// Host is reset before anything else, then told where prefs live and where script
			// errors go. Scenes must be registered before LoadScene(0) can open the menu, and the
			// first Frame lets it start.
			Host.Reset();
			Host.PrefsFile = System.IO.Path.GetFullPath("prefs.txt");
			Host.ErrorWriter = Console.Error;
			Scenes.Register();
			Host.LoadScene(0);
			Host.Frame();
			string line;
			while (!Application.QuitRequested && (line = Console.ReadLine()) != null)
			{
				// The line splits into at most two parts. "click Btn_Store" gives the command
				// "click" and the argument "Btn_Store"; a bare "screen" gets an empty argument.
				string[] p = line.Trim().Split(new[] { ' ' }, 2);
				string arg = p.Length > 1 ? p[1].Trim() : "";
				switch (p[0])
				{
					case "": break;
					case "click":
						Console.WriteLine(Host.Click(Host.Named(arg)) ? "clicked " + arg : "no active " + arg + " to click");
						Host.Frame();
						break;
					case "key":
						KeyCode k;
						// Key names parse case-insensitively, so "escape" matches KeyCode.Escape.
						if (Enum.TryParse(arg, true, out k)) { Host.Key(k); Host.Frame(); } else Console.WriteLine("no key " + arg);
						break;
					case "swipe":
						Host.Swipe(arg);
						Host.Run(0.1f);
						break;
					case "wait":
						// The invariant culture makes "0.5" read with a dot on every locale.
						Host.Run(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture));
						break;
					case "screen":
						Screen();
						break;
					case "quit":
						return;
					default:
						Console.WriteLine("commands: click NAME, key NAME, swipe up|down|left|right, wait SECONDS, screen, quit");
						break;
				}
			}
			if (Application.QuitRequested) Console.WriteLine("the game quit");
		}

		static void Screen()
		{
			// Prints the scene index, then the name and text of each UILabel whose text is not
			// empty.
			Console.WriteLine("scene " + Application.loadedLevel);
			foreach (UILabel l in UnityEngine.Object.FindObjectsOfType<UILabel>())
				if (!string.IsNullOrEmpty(l.text)) Console.WriteLine(l.name + ": " + l.text);
		}
	}
}
