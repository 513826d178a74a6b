/*
 * Moves this layer to 1/liczba of the target's x. Each time the target reaches the Cel marker, Cel
 * jumps 34 units ahead and the pool is asked to spawn more background.
 */
using UnityEngine;

public class PlanParalaksa : MonoBehaviour {

	public float liczba;
	 public Transform target;
	public Transform trans;
	public Transform Cel;

	public PoolTlo PoolTloSkr;

	void Start(){
		trans = transform;
		transform.position = new Vector3(0, transform.position.y , transform.position.z);
	}
	
	void FixedUpdate () {
		trans.position = new Vector3(target.position.x/liczba , trans.position.y , trans.position.z);
		if(Cel.position.x<=target.position.x){
            Cel.position= new Vector3(Cel.position.x+34 , Cel.position.y , Cel.position.z);
            PoolTloSkr.Spamuj();
		}
	}
}
