/*
 * At start, puts the particle renderer on sorting layer LayerN with order warstwa, by default
 * Background and 1.
 */
using UnityEngine;


public class partikleMy : MonoBehaviour {

	public ParticleSystem particleSystem;

	public int warstwa=1;
	public string LayerN="Background";
	
	// Use this for initialization
	void Start () {
		particleSystem.GetComponent<ParticleSystemRenderer>().sortingLayerName=LayerN;
		particleSystem.GetComponent<ParticleSystemRenderer>().sortingOrder=warstwa;
	}
}
