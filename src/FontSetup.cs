/*
 * Gives one UILabel the font Org.instance has selected, with optional text from Teksty[id] and an
 * effect style chosen by language. This runs at Start, on enable once Org.instance exists, and on
 * every Org.FontCheck event.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FontSetup : MonoBehaviour
{
	public UILabel Label;
	public int id;
	public bool Modyfikowalne=false;
	void Start ()
	{
		UstawFonty ();
	}

	void OnEnable()
	{
		if (Org.instance != null) 
		{
			UstawFonty ();
		}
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
		// Text stays as it is when the label is flagged modifiable or already ends in the given
		// suffix.
		if (!Modyfikowalne)
			if (!Label.text.EndsWith (".00买"))
				Label.text = Org.instance.Teksty [id];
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
