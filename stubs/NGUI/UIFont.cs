// Stands in for NGUI's UIFont: a bitmap font that holds the material its glyphs are drawn with.
using UnityEngine;

public class UIFont : MonoBehaviour
{
	[SerializeField] Material mMat;

	public Material material
	{
		get { return mMat; }
		set { mMat = value; }
	}
}
