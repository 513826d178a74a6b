/*
 * At start, applies the sorting layer name and order set in the inspector to the trail renderer.
 */
using UnityEngine;

public class myTrailer : MonoBehaviour {

    public TrailRenderer Trail;
    public string LayerName;
    public int LayerSort;
 

	// Use this for initialization
	void Start () {

        Trail.sortingLayerName = LayerName;
        Trail.sortingOrder = LayerSort;


	
	}

}
