/*
 * Plays its sound on enable, zooms the camera, fires seven pooled rockets from the spawn points,
 * then resets the zoom and despawns itself.
 */
using UnityEngine;
using System.Collections;

public class AirStrike : MonoBehaviour {


	public Transform [] Spamery;

	void Start () {
		
	}
	
	
	void OnEnable() {
		GetComponent<AudioSource>().Play();
		StartCoroutine(Atakuj());
	}
	
	IEnumerator Atakuj(){
		CameraT.instance.Przyblizenie = 10;
		// k counts the seven shots and i cycles the spawn points; three points give 0,1,2,0,1,2,0.
		for(int k = 7, i = 0 ; k > 0 ; k--){
			yield return new WaitForSeconds(0.1f);
			PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.StikeRocket, Spamery[i].position, Spamery[i].rotation);	
			if(i >= Spamery.Length-1){
				i = 0;
			}
			else{
				i++;
			}
		}
		yield return new WaitForSeconds(2);
		CameraT.instance.Przyblizenie = 0;
		PathologicalGames.PoolManager.Pools["P"].Despawn(transform);
	}
}
