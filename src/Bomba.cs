/*
 * Runs a pooled explosion. On each spawn it scales itself up and then deactivates. It either
 * shakes the camera or, on about one spawn in fifteen, tries slow motion, and it records its
 * position in Master.instance.MiejsceBoom. Anything entering its trigger is handled by layer:
 * layer 17, 23 and 24 objects are switched off with shard effects and sound, layer 21 bodies are
 * pushed away, layer 18 objects turn into coin particles, and a non-trigger layer 16 collider is
 * reported to Master. Awake must cache trans before OnSpawned tweens it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PathologicalGames;

public class Bomba : MonoBehaviour{

	public float StartSize;
	public float EndSize;
	public float timee;
	
	private Transform trans;
	private GoTween _tween;

	public int liczbaPizg;

	public JesliWidoczny jesliWidSkr;
	
	/// <summary>
	/// Pool spawn callback. Go.defaultEaseType is a global setting, so it also applies to tweens
	/// that other code creates afterwards.
	/// </summary>
	void OnSpawned() {
		//resetuje tween
		if (_tween != null)
			_tween.destroy();
		
		//startowe setingsy
		transform.localScale = new Vector3(StartSize, StartSize, StartSize);

		//ustawiam typ animacji
		Go.defaultEaseType = GoEaseType.BackInOut;

		//dodaje skalowanie do animacji
		_tween = Go.to(trans.transform, timee, new GoTweenConfig().scale(EndSize)
		               .onComplete(c => KoniecSkalowania()));

		// Range(0,15) returns 0 to 14, so dice is 0 with a chance of 1/15. When
		// Master.BezZwolnienia is set, that case falls through to the plain shake.
		int dice = UnityEngine.Random.Range(0,15);
		
		if(dice == 0 && !Master.BezZwolnienia)
			StartCoroutine(zwolnij());

		else
			CameraT.instance.Shake(0.55f, 0.8f);

		// Cleared on every spawn, so the flag holds back slow motion for one bomb only.
		Master.BezZwolnienia = false;

		//ustawiam miejsca
		Master.instance.MiejsceBoom = transform.position;

	}

	void KoniecSkalowania(){
		gameObject.SetActive(false);
	}

	IEnumerator zwolnij(){
		yield return null;

		// Widoczny is read one frame after the spawn. If the bomb is not visible, nothing happens
		// here, not even the camera shake.
		if(jesliWidSkr.Widoczny){
			
			if(ExtRandom<Boolean>.SplitChance())
				Master.instance.OddalNaChwile(9f);
			
			//bomba zwalnia czas
			Master.instance.SlowMotion(0.15f, 0.3f, 0.01f, 0.4f);
			yield return null;
			CameraT.instance.Shake(0.55f, 0.8f);
			
			yield return new WaitForSeconds(0.3f);
		}
	}
	
	void Awake(){
		trans = transform;
	}



	//sprawdzam kolidery w polu rażenia
	void OnTriggerEnter2D(Collider2D other)
	{
		
		//jest to drugi kollider playera
		if(other != null && other.gameObject.layer == 16 && !other.isTrigger){
			Master.instance.wDolKolWylacz(new Vector2(other.transform.position.x, other.transform.position.y));
		}
		
		//jest to budynek miejski
		else if(other != null && other.gameObject.layer == 17) {
			other.gameObject.SetActive(false);
			AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1] , Master.instance.Audio_Odlamki[2] , 1, 0.5f);
			Master.instance.SpamujSkr(other.transform.position);
		}
			
		//jest to sprajt ognia
		else if(other != null && other.gameObject.layer == 23) {

			Master.instance.SpamujSkr(other.transform.position);
			other.gameObject.SetActive(false);
			AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1] , Master.instance.Audio_Odlamki[2] , 1, 0.5f);
		}

		//jest to dodatkowy sprajt karyta
		else if(other != null && other.gameObject.layer == 24) {
			
			Master.instance.SpamujSkr(other.transform.position);
			Master.instance.SpamujSkrFiz(other.transform.position);
			
			other.gameObject.SetActive(false);
			AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1] , Master.instance.Audio_Odlamki[2] , 1, 1f);
		}
	
		//jest to pizga bomby???
		else if(other != null && other.gameObject.layer == 21) {

			// Gives the direction from the bomb to the object. After normalizing, the impulse has
			// strength 40 at any distance; a zero offset normalizes to zero and gives no push.
			Vector2 dir = new Vector2(other.gameObject.transform.position.x , other.gameObject.transform.position.y) - new Vector2(transform.position.x, transform.position.y);
			dir = dir.normalized;
			
			liczbaPizg += 1;
			
			other.gameObject.GetComponent<Rigidbody2D>().AddForce(dir*40f, ForceMode2D.Impulse);
				
		}
		
		else if(other != null && other.gameObject.layer == 18) {
			
			other.gameObject.SetActive(false);
			
			PathologicalGames.PoolManager.Pools["P"].Spawn(Master.instance.CoinParticle, other.transform.position, Quaternion.identity);
			AudioManager.instance.Audio2S(Master.instance.Audio_Coin, UnityEngine.Random.Range(0.88f,1.11f), 1f);

			
		}

	}

}
