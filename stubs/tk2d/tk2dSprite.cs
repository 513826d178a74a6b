// Stands in for 2D Toolkit's tk2dSprite: keeps its colour, scale and sorting order (nothing is drawn).
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	[SerializeField] Color _color = Color.white;
	[SerializeField] Vector3 _scale = new Vector3(1, 1, 1);
	[SerializeField] int _sortingOrder = 0;

	public Color color
	{
		get { return _color; }
		set { _color = value; }
	}

	// The mesh scale, apart from the transform's.
	public Vector3 scale
	{
		get { return _scale; }
		set { _scale = value; }
	}

	// Passed on to the renderer the sprite draws with, when it has one.
	public int SortingOrder
	{
		get { return _sortingOrder; }
		set
		{
			_sortingOrder = value;
			Renderer r = GetComponent<Renderer>();
			if (r != null) r.sortingOrder = value;
		}
	}
}
