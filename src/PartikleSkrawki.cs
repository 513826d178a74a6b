/*
 * On each pool spawn, tints the stone and smoke particle systems with the shared debris color from
 * Master.
 */
using UnityEngine;

public class PartikleSkrawki : MonoBehaviour {

	public ParticleSystem partKam;
	public ParticleSystem partDym;

	void OnSpawned(){
		partKam.startColor=Master.instance.KolorSkrawkow;
		partKam.startColor=Master.instance.KolorSkrawkow;
		partDym.startColor=Master.instance.KolorSkrawkow;
	}

	void Update () {
		
	}
}
