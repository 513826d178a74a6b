/*
 * Glass that breaks on contact with any collider outside layer 2. It sets the shard color, spawns
 * shard particles, hides itself and plays a pitched break sound.
 */
using UnityEngine;
using  PathologicalGames;
using System;


public class szklo : MonoBehaviour {
		
	// Use this for initialization
void Start () {

}
	
	// Update is called once per frame
	void Update () {
	
	}
	

		void OnTriggerEnter2D(Collider2D other) {
				if(other != null &&  other.gameObject.layer != 2){
			Master.instance.KolorSkrawkow = new Color(0.2f,0.8f,2f,0.8f);
			PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki,transform.position, Quaternion.identity); 
					// Deactivating stops further triggers, so the glass breaks only once.
					gameObject.SetActive(false);
			AudioManager.instance.Audio2S(Master.instance.Audio_GlassBreak, UnityEngine.Random.Range(0.98f,1.63f), 0.4f);
				}
		}
}
