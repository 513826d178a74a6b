/*
 * Drives a lift door. Setting Odblokowane from false to true opens it with a tween, and its
 * trigger collider is enabled only after that tween ends. A later layer-14 entry freezes the
 * player inside, closes the door, lifts the hero up to cel from 2 units below, and then restores
 * physics and movement. The jest, RobieT0 and GotowyDoPrzyjecia flags stop the ride from starting
 * before the door is open or starting a second time.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class DrzwiWgore : MonoBehaviour {

	public bool OdblkowanyT;
	public bool Odblokowane{
		get{return OdblkowanyT;}
		set{
			// Otworz runs only on the false-to-true edge, so setting true again does not replay
			// the opening.
			if(value && !OdblkowanyT){
				
				Otworz();
			}
			OdblkowanyT=value;
		}
	}

	public static DrzwiWgore instance;

	public GameObject SwiatloRed;
	public GameObject SwiatloGreen;

	public Transform drzwi;
	public tk2dSprite drzwiSpr;
	public GameObject DorSwiatlo;
	public Transform  cel;

	public Transform  celinDorr;

	public bool jest=false;

	public bool RobieT0=false;

	private GoTween TeenDor;


	/// <summary>
	/// The collider starts disabled, so a touch before the door has opened cannot start the ride.
	/// </summary>
	void Start () {
		instance=this;
		kolider=GetComponent<BoxCollider2D>();
		kolider.enabled=false;
	}

	void Update(){
	}

	void Otworz(){
		AudioManager.instance.Audio3FromString("door_open1",1f,1f);
		SwiatloRed.SetActive(false);
		SwiatloGreen.SetActive(true);
		DorSwiatlo.SetActive(true);
		// This sets GoKit's shared default ease, which also applies to later tweens that set no
		// ease of their own.
		Go.defaultEaseType = GoEaseType.CircOut;
		TeenDor = Go.to(drzwi,0.3f, new GoTweenConfig()
						.localPosition(new Vector3(-1.3f,0,0))
						.onComplete( c => StartCoroutine(Dalej()))	
						   );
	}

	void WindaStart(){
		Master.instance.BlokujRevive=true;
		PlayerClass.instance.trans.position=celinDorr.position;
		PlayerClass.instance.GetComponent<Rigidbody2D>().velocity=Vector2.zero;
		PlayerClass.instance.GetComponent<Rigidbody2D>().isKinematic=true;
		PlayerClass.instance.grounded=true;
		jest=true;
		drzwiSpr.SortingOrder=6;
		// Stops the opening tween if it is still running, then slides the door back to its local
		// origin.
		if(TeenDor!=null) TeenDor.destroy();
		TeenDor = Go.to(drzwi,0.3f, new GoTweenConfig()
						    .localPosition(new Vector3(0,0,0))
							.onComplete( c => Dalej2())	
		            );

	}

	public BoxCollider2D kolider;
	bool GotowyDoPrzyjecia=false;

	IEnumerator Dalej () {
		AudioManager.instance.Audio4S(Master.instance.Audio_Nutka,1f);
		GotowyDoPrzyjecia=true;
		// The collider is enabled one frame after GotowyDoPrzyjecia is set.
		yield return null;
		kolider.enabled=true;
	}

	void OnTriggerEnter2D ( Collider2D other) {
		if(other.gameObject.layer==14){
			if(Odblokowane && !jest && !RobieT0 && GotowyDoPrzyjecia){
								RobieT0=true;
								PlayerClass.instance.kierunek=0;
								PlayerClass.instance.GetComponent<Rigidbody2D>().velocity=Vector2.zero;
								PlayerClass.instance.Stop=true;
								PlayerClass.instance.grounded=true;
									WindaStart();
				}
		}
	}

	void Dalej2(){
		drzwiSpr.SortingOrder=1;
		DorSwiatlo.SetActive(false);
		// Places the hero 2 units below cel. The relative tween then raises it by 2, so it ends at
		// cel's height.
		Master.instance.Bohater.transform.position=new Vector3(cel.position.x,cel.position.y-2,cel.position.z);
		Go.to(Master.instance.Bohater.transform,0.3f, new GoTweenConfig()
					  .localPosition(new Vector3(0,2,0), true)
		              .onComplete(c => Dalej3())	
		);

	}

	void Dalej3(){
		PlayerClass.instance.kierunek=1;
		PlayerClass.instance.Stop=false;
		PlayerClass.instance.GetComponent<Rigidbody2D>().isKinematic=false;
		PlayerClass.instance.GetComponent<Rigidbody2D>().velocity=Vector2.zero;
		PlayerClass.instance.trans.position=cel.position;
		StartCoroutine(SprawdzCzyNieMaBledu());

	}

	/// <summary>
	/// One frame after release, if the base is not yet captured and the player sits more than 0.5
	/// below cel, snaps them back onto cel.
	/// </summary>
	IEnumerator SprawdzCzyNieMaBledu () {
		yield return null;
		if(!Baza.instance.JestZdobyta){
			Vector3 poz=PlayerClass.instance.trans.position;
			if(poz.y<cel.position.y-0.5f){
				PlayerClass.instance.trans.position=cel.position;
			}
		}
	}
}
