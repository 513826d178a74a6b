// Stands in for NGUI's UILabel: a text widget that keeps its text, font and effect (nothing is drawn).
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public enum Effect
	{
		None,
		Outline,
	}

	[SerializeField] string mText = "";
	[SerializeField] UIFont mFont;
	[SerializeField] Effect mEffectStyle = Effect.None;

	public string text
	{
		get { return mText; }
		set { mText = value ?? ""; }
	}

	public UIFont bitmapFont
	{
		get { return mFont; }
		set { mFont = value; }
	}

	public Effect effectStyle
	{
		get { return mEffectStyle; }
		set { mEffectStyle = value; }
	}

	// The transform this widget hangs under (src reads parent.parent as a Transform).
	public Transform parent
	{
		get { return transform.parent; }
	}

	// Nothing to rebuild: the label has no geometry.
	public void MarkAsChanged ()
	{
	}
}
