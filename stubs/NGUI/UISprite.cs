// Stands in for NGUI's UISprite: a sprite widget that keeps its colour and fill amount (nothing is drawn).
using UnityEngine;

public class UISprite : MonoBehaviour
{
	[SerializeField] Color mColor = Color.white;
	[SerializeField] float mFillAmount = 1f;

	public Color color
	{
		get { return mColor; }
		set { mColor = value; }
	}

	// Filled sprites show this part of the image, 0 to 1.
	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}
}
