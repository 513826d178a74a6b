/*
 * Draws one button per configured level down the right edge of the screen, and a click loads that
 * level's scene by build index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SwitchScene : MonoBehaviour
{
	[Serializable]
	public class MenuLevel
	{
		public string Title;
		public int LevelIndex;
	}

	public List<MenuLevel> Levels;

	void OnGUI()
	{
		Rect buttonPosition = new Rect(Screen.width - 180, 30, 150, 30);
		float yOffset = 40;

		foreach (MenuLevel level in Levels)
		{
			// The y offset is added before each button is drawn, so the first button sits at y 70
			// and each next one 40 pixels lower.
			buttonPosition.y += yOffset;
			if (GUI.Button(buttonPosition, level.Title))
			{
				Application.LoadLevel(level.LevelIndex);
			}
		}
	}
}
