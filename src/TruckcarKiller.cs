/*
 * On the first trigger contact from a layer-14 collider that has a Rigidbody2D, this plays an
 * explosion sound and spawns pooled blast effects. After 0.6 s it spawns a wreck at Truck[1] and
 * hides every part in Truck. The gotowe latch blocks any repeat until OnSpawned clears it when the
 * pool reuses the object.
 */
using UnityEngine;
using System.Collections;

public class TruckcarKiller : MonoBehaviour {
	
	/// <summary>
	/// Set on the first qualifying hit so a second collider entering during the coroutine cannot
	/// start another explosion.
	/// </summary>
	public bool gotowe;
	public Transform SkrwakiPczyczepa;
	public Transform[] Truck;
	void OnSpawned () {

		gotowe=false;
		foreach(Transform czesc in Truck){
			czesc.gameObject.SetActive(true);
		}

	}
	
	void OnTriggerEnter2D (Collider2D other) {
		if(other!=null && other.gameObject.layer==14 && other.gameObject.GetComponent<Rigidbody2D>()!=null && !gotowe){
			gotowe=true;
			StartCoroutine(Wysadz());
		}
	}

	IEnumerator Wysadz () {

		AudioManager.instance.Audio4S(Master.instance.Audio_Explo,Random.Range(0.89f,1.23f));

		PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.Bomba,transform.position,Quaternion.identity);
		PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba,transform.position,Quaternion.identity);
		PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff,transform.position,Quaternion.identity);
		PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki,transform.position,Quaternion.identity);

		yield return new WaitForSeconds(0.6f);


		// The second burst is placed at Truck[1], so Truck needs at least two entries.
		PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff,Truck[1].position,Truck[1].rotation);
		Transform wrak = PathologicalGames.PoolManager.Pools["P"].Spawn(SkrwakiPczyczepa,Truck[1].position,Truck[1].rotation);
		PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki,Truck[1].position,Truck[1].rotation);
		AudioManager.instance.Audio4S(Master.instance.Audio_Explo,Random.Range(0.89f,1.23f));
		// Keeps the wreck's x velocity and launches it upward; with integer arguments
		// Random.Range(15,30) returns 15 to 29, and the spin is -100 to 99.
		wrak.GetComponent<Rigidbody2D>().velocity=new Vector2(wrak.GetComponent<Rigidbody2D>().velocity.x,Random.Range(15,30));
		wrak.GetComponent<Rigidbody2D>().angularVelocity=Random.Range(-100,100);

		// Parts are only deactivated; OnSpawned turns them back on when the pooled object is reused.
		foreach(Transform czesc in Truck){
			czesc.gameObject.SetActive(false);
		}
			yield break;
	}
}
