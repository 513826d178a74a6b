/*
 * Drives a walking rig: each physics step it pushes the body right at a constant speed, casts a
 * ray down from Poz[0] to find ground for the right foot, and starts a stepping coroutine when
 * that foot falls behind the body. The wKrokL and wKrokR flags stop a new step from starting while
 * one is running.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Mech : MonoBehaviour {

	public Rigidbody2D Rig;
	public Rigidbody2D[] RigStopa;// 0-lewa, 1-prawa
	public Transform[] Stopa;// 0-lewa, 1-prawa
	public Transform[] Poz;
	public Transform trans;
	public float speed = 1;
	public LayerMask LayerCelWidzi;
	Vector3 PozStopaR;
	bool wKrokL;// jeżeli jest już wykonywany ruch z lewą
	bool wKrokR;// jeżeli jest już wykonywany ruch z prawą
	

	void Start(){
		trans = transform;
	}

	void FixedUpdate () {
		
		Vector3 kierRaya = new Vector3(0,0,0);
		kierRaya =  Poz[0].TransformDirection( new Vector3(0, -1f, 0f));
		
		// The ray is 7 units long along Poz[0]'s local down axis and only hits layers in
		// LayerCelWidzi.
		RaycastHit2D rayF = Physics2D.Raycast(Poz[0].position, new Vector2(kierRaya.x, kierRaya.y), 7, LayerCelWidzi);
		
		// A hit on this object's own collider is ignored, so the foot is never placed on the mech
		// itself.
		if(null != rayF.collider && rayF.collider != gameObject.GetComponent<Collider2D> ()){//wykonaałem raycasta

				// During a right step the foot belongs to the coroutine, so only the target
				// PozStopaR is refreshed.
				if(!wKrokR){
					Stopa[1].position = new Vector3(rayF.point.x, rayF.point.y, 0);
				}
				PozStopaR = new Vector3(rayF.point.x, rayF.point.y, 0);

		}
		else{//nie robiłem


			// With no hit, the target is 7 units below Poz[0] in world space.
			PozStopaR = new Vector3(Poz[0].position.x, Poz[0].position.y - 7, 0);

		}

		Rig.velocity = new Vector2(speed, Rig.velocity.y);

	
		// A step starts once the foot is at most 0.5 units ahead of the body (body at x=3 triggers
		// at foot x<=3.5), and only if no step is running.
		if(Stopa[1].position.x <= trans.position.x + 0.5f && !wKrokL && !wKrokR){
			StartCoroutine(KrokR());
		}
	}
	
	IEnumerator KrokL(){
		wKrokL = true;

		int cz = 10;
		while(cz>0){
			cz --;
			Stopa[0].position = Vector2.Lerp(Stopa[0].position, Poz[2].position, 10*Time.deltaTime);
			yield return null;
		}
		wKrokL = false;

	}
	IEnumerator KrokR(){
		wKrokR = true;

		// The step lasts 10 frames. In the first 4 (cz 9 to 6) the foot is pulled toward Poz[0],
		// and in the last 6 (cz 5 to 0) it drops toward PozStopaR. Meanwhile Poz[0] eases toward a
		// point 7 units ahead of the body and 2 units above it.
		int cz = 10;
		while(cz>0){
			cz --;

			if(cz > 5)
				Stopa[1].position = Vector2.Lerp(Stopa[1].position, Poz[0].position, 20*Time.deltaTime);
			else
				Stopa[1].position = Vector2.Lerp(Stopa[1].position, PozStopaR, 10*Time.deltaTime);
			Poz[0].position = Vector2.Lerp(Poz[0].position, new Vector3(trans.position.x + 7, trans.position.y + 2, 0), 10*Time.deltaTime);

			yield return null;
		}
		wKrokR = false;
	}
}
