/*
 * Grows a fire effect from StartSize to EndSize each time it is enabled, then switches it off.
 * While it is active, it spawns one FirePref from pool "P" at each distinct position of a layer 17
 * or 23 collider it touches. pozycje holds the positions already used and is cleared on every
 * enable.
 */
using UnityEngine;
using System.Collections.Generic;

public class BobaFire : MonoBehaviour {

	public float StartSize;
	public float EndSize;
	public float timee;
	public Transform trans;
	private GoTween _tween;
	public int kontaky;
	public List<Vector2> pozycje = new List<Vector2>();
	
	/// <summary>
	/// Runs on each activation. The old tween is destroyed first so that a leftover tween does not
	/// keep driving the same scale.
	/// </summary>
	void  OnEnable (){
		pozycje.Clear();
		//reset tweena
		if (_tween != null)
			_tween.destroy();
		
		//startowe setingsy
		trans.localScale = new Vector3(StartSize, StartSize, StartSize);
		
		//ustawiam typ animacji
		Go.defaultEaseType = GoEaseType.BackInOut;
		
		//dodaje skalowanie do animacji
		_tween = Go.to(trans.transform, timee, new GoTweenConfig().scale(EndSize)
		               .onComplete(c => KoniecSkalowania()));
		
		
		AudioManager.instance.Audio2FromString("MolotvFire", 1f, 1f);
	}
	
	void KoniecSkalowania(){
		gameObject.SetActive(false);
	}

	void Update(){
	}
		
		

	//sprawdzam czy coś najdzie na trigger ognia
	void OnTriggerEnter2D(Collider2D other){
		//trafi≥em przeciwnika
		
		if(other != null){
			if(other.gameObject.layer == 17 || other.gameObject.layer == 23){
								
				
				// Counts every entry, including repeat entries at a position that is already
				// stored.
				kontaky += 1;


				Vector2 pozycja = new Vector2(other.transform.position.x, other.transform.position.y);
				bool czyJest = false;

				// Unity's Vector2 == compares within a small tolerance, so colliders at nearly the
				// same spot count as one position and get a single fire.
				foreach(Vector2 zapisana in pozycje){
					if(pozycja == zapisana){
						czyJest = true;
					}
				}

				if(!czyJest){
					pozycje.Add(pozycja);
					PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.FirePref,other.transform.position, Quaternion.identity);
				}

			}
		}
	}



}
