/*
 * Gives the sprite a random uniform scale between 0.005 and 0.089.
 */
using UnityEngine;

public class gwiazdki : MonoBehaviour {
	public tk2dSprite Sprit;
	
	void Awake () {
		Sprit = GetComponent<tk2dSprite>();
		float myScale = Random.Range(0.005f, 0.089f);
		Sprit.scale = new Vector3(myScale,myScale,myScale);
	}
}
