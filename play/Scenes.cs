// The start's scene table: which builder makes which scene, as the game's build settings number them.
using UnityEngine;

namespace Play
{
	public static class Scenes
	{
		/// <summary>Registers every scene builder with the engine stand-in.</summary>
		public static void Register()
		{
			Host.Scene(0, "Menu", Menu.Build);
			Host.Scene(1, "Gra", Run.Build);
			Host.Scene(2, "Intro", () => Budowa.Obj<PlayMovie>("PlayMovie"));
			Bazy.Register();
		}

		/// <summary>Resets the stand-in, registers the scenes and opens the menu.</summary>
		public static void Start()
		{
			Host.Reset();
			Register();
			Host.LoadScene(0);
		}
	}
}
