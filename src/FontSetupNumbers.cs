/*
 * Applies the same font and effect update as FontSetup, without changing the text; languages 1 and
 * 6 get no outline.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FontSetupNumbers : MonoBehaviour
{
	public UILabel Label;
	void Start ()
	{
		UstawFonty ();
	}

	void OnEnable()
	{
		// Disabling stops the coroutine and could leave the label switched off, so enabling turns
		// it back on.
		Label.enabled=true;
		Org.FontCheck += Setup;
	}
	void OnDisable()
	{
		Org.FontCheck -= Setup;
	}

	void Setup()
	{
		UstawFonty ();
	}

	void UstawFonty()
	{
		Label.bitmapFont = Org.instance.WybranyFont;
		Label.MarkAsChanged ();
		if (Org.instance.WybranyJezyk == 1||Org.instance.WybranyJezyk==6) 
		{
			Label.effectStyle = UILabel.Effect.None;
		} else 
		{
			Label.effectStyle = UILabel.Effect.Outline;
		}
		StartCoroutine (ResetujFont ());
	}

	IEnumerator ResetujFont()
	{
		Label.enabled = false;
		yield return null;
		Label.enabled = true;
	}
}
