/*
 * Gives the particle system's renderer the configured sorting layer at start.
 */
using UnityEngine;

public class SetParticleSortingLayer : MonoBehaviour 
{
	public string sortingLayerName;

	void Start () 
	{
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = sortingLayerName;
	}
}
