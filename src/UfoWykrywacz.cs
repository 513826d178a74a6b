/*
 * Each frame casts a ray down the UFO beam for the current beam length, UfoSkr.Odleglosc. While
 * the renderer is visible and no pull is running, a layer-14 hit or a light gravity-driven body
 * starts UfoSkr.Wciagaj. Light means gravityScale at least 0.6, mass under 10 and not on layer 2.
 */
using UnityEngine;

public class UfoWykrywacz : MonoBehaviour {
	public UfoRay UfoSkr;
	public bool Widoczny;
	public LayerMask MaskaWidzi;
	void OnBecameVisible () {
		Widoczny=true;
	}
	void OnBecameInvisible () {
		Widoczny=false;
	}
	void OnSpawned () {
		Widoczny=false;
	}
	void Update () {

		Vector3 downDirection = UfoSkr.PozStart.TransformDirection(new Vector3(0,-1,0));
		RaycastHit2D hit = Physics2D.Raycast(UfoSkr.PozStart.position, new Vector2(downDirection.x,downDirection.y) ,UfoSkr.Odleglosc,MaskaWidzi.value);
		if(null!=hit && hit.collider != null  ){

			if(hit.collider.gameObject.layer==14&& Widoczny ){
				if(!UfoSkr.Wsysam){
					UfoSkr.Wsysam=true;
					// For layer 14 the pulled body is CarControler's rigidbody, not the one that
					// was hit.
					UfoSkr.ObjektWciagany=CarControler.instance.Rig;
					// The coroutine runs on this component, so disabling this object stops it.
					StartCoroutine(UfoSkr.Wciagaj());
				}
			} else if(hit.collider.gameObject.GetComponent<Rigidbody2D>()!=null && hit.collider.gameObject.GetComponent<Rigidbody2D>().gravityScale>=0.6f && hit.collider.gameObject.GetComponent<Rigidbody2D>().mass<10  && Widoczny && hit.collider.gameObject.layer!=2 &&!UfoSkr.Wsysam){
				UfoSkr.Wsysam=true;
				UfoSkr.ObjektWciagany=hit.collider.gameObject.GetComponent<Rigidbody2D>();
				StartCoroutine(UfoSkr.Wciagaj());
			}
		}
}
}
