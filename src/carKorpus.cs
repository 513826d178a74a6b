/*
 * When something on layer 9 enters the trigger, it waits until frame end, pushes the body away
 * from Master.instance.MiejsceBoom, then drops both wheels after random delays. Popchniety blocks
 * repeats for 1.2 s.
 */
using UnityEngine;
using System.Collections;

public class carKorpus : MonoBehaviour {
	
	public bool Popchniety;
	public CarCrash CarSkr;
	
	void OnTriggerEnter2D (Collider2D other) {
		if(other!=null){
			if(Popchniety==false){
				if(other.gameObject.layer==9){//PlayerRegular
					Popchniety=true;
					
					StartCoroutine(Pizgnij(other.transform));
					
					StartCoroutine(PoczkeajCh());
				}
			}
		
		}
		
	}
	
	IEnumerator Pizgnij(Transform other){
		yield return new WaitForEndOfFrame();
		 float odlepal= Vector3.Distance(Master.instance.Player.position,transform.position);
			// There is no push when the player is above and within 0.6 units.
			if(Master.instance.Player.position.y>transform.position.y && odlepal<0.6f){}else{
		Vector3 difVector = Master.instance.MiejsceBoom - transform.position;
		float dis = Vector3.Distance(Master.instance.MiejsceBoom,transform.position);
		// The magnitude is 50000 / dis, for example 25000 at distance 2. Within 1.7 units only the
		// vertical part is applied.
		Vector3 force = difVector.normalized * -50000 / dis;
		if(dis>1.7f){
			GetComponent<Rigidbody2D>().AddForce(force);
		}else{
			GetComponent<Rigidbody2D>().AddForce(new Vector2(0,force.y));
		}
			
		yield return new WaitForSeconds(Random.Range(0.1f,0.8f));
		CarSkr.WylKolo(0);
		yield return new WaitForSeconds(Random.Range(0.1f,0.9f));
		CarSkr.WylKolo(1);
			}
	}
	
	IEnumerator PoczkeajCh(){
		yield return new WaitForSeconds(1.2f);
		Popchniety=false;
	}
}
