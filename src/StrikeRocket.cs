/*
 * Pooled rocket that flies along its local +x axis. On hitting layer 28 it spawns an explosion and
 * smoke, shakes the camera, then despawns itself after 0.7 s.
 */
using UnityEngine;
using System.Collections;
using  PathologicalGames;

public class StrikeRocket : MonoBehaviour {
	public Transform trans;
	public Rigidbody2D Rig;
	public LayerMask LayeryDoRozw;
	public float Speed = 50f;
	public TrailRenderer trail;
	public GameObject Spritee;
	void Awake () {
	trans= transform;
	Rig = GetComponent<Rigidbody2D>();
	}
	
	void FixedUpdate () {
		Vector3 forw = trans.TransformDirection(new Vector3(1f,0f,0f));
		
			// Velocity is reset every physics step, so the rocket keeps its heading and speed.
			Rig.velocity = new Vector2(forw.x,forw.y) * Speed;
	}
	
void OnEnable () {
	AudioManager.instance.Audio3FromString("Rocket_Pfiuu", Random.Range(0.87f,1.22f),1f);
		trail.enabled = true;
				
	}
	 IEnumerator PoczChw () {
		 yield return null;
		 trail.time = 0.7f;
	 }
	
void OnSpawned () {
// A zero trail time wipes the trail left from this instance's previous position. The coroutine
// restores 0.7 one frame later.
trail.time = 0f;
	StartCoroutine(PoczChw ());
		Spritee.gameObject.SetActive(true);
}
	
	void OnTriggerEnter2D (Collider2D other) {
	// Koniec hides Spritee first, so further contacts during the 0.7 s wait do not restart it.
	if(other != null && other.gameObject.layer == 28 && Spritee.activeSelf == true ){
	StartCoroutine(Koniec ());}
	}
	
	
	
  IEnumerator Koniec () {
Spritee.gameObject.SetActive(false);
			AudioManager.instance.Audio4S(Master.instance.Audio_Explo, Random.Range(0.89f,1.23f));
				Master.BezZwolnienia = true;
			
			PoolManager.Pools["P"].Spawn(Master.instance.Bomba,trans.position, Quaternion.identity); 
			CameraT.instance.Shake(Random.Range(0.5f,1.7f), 0.6f);
			PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff,trans.position, Quaternion.identity); 
			AudioManager.instance.Audio4S(Master.instance.Audio_Explo, Random.Range(0.39f,0.73f));
		
			yield return new WaitForSeconds(0.7f);	
			PoolManager.Pools["P"].Despawn(transform);
	
	}
	
	void OnDespawned () {
		trail.time = 0f;
	}
}
