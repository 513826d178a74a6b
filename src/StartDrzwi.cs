/*
 * Plays a two-stage door sequence when a layer 14 collider enters. The player is frozen and the
 * lower doors open and close. The hero is then moved to celGora, and the upper doors open and
 * close before the player is released. Each stage starts from the onComplete of the left door's
 * tween, so the right door never drives the chain, and Otwieram blocks re-entry until the last
 * stage.
 */
using UnityEngine;
using Prime31;


public class StartDrzwi : MonoBehaviour {
	public bool Otwieram;
	public Transform drzwiL, drzwiR, drzwiGoraL, drzwiGoraR, celGora;
	public tk2dSprite drzwiLSpr, drzwiRSpr, drzwiGoraLSpr, drzwiGoraRSpr;

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.layer == 14){
			
			if(Otwieram == false)
				{
					// The player is halted and pinned as grounded so it cannot drift while the
					// doors animate.
					PlayerClass.instance.kierunek = 0;
					CameraT.instance.PozYKamery = 0f;
					PlayerClass.instance.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
					PlayerClass.instance.Stop = true;
					PlayerClass.instance.grounded = true;
				
					Otwieraj ();
		
				}
			}
		}
	
	
	void Otwieraj () {
		// Tutorial 3 shows only on the first door ever, and its flag is saved at once.
		bool doSprawdzenia = 	Load.LoadBool("Tut3new");
			if(doSprawdzenia == false){
				
				if(Master.instance.WinPauzaTemp != null) 
				Master.instance.ZamknijOkna();
				
			Master.instance.PokazTut3();
			Save.SaveBool("Tut3new", true);
			}
		Otwieram = true;		
		AudioManager.instance.Audio3FromString("door_open1",1f,1f);	
		
			CameraT.instance.PozXKamery = 0f;
			CameraT.instance.Przyblizenie = 0f;
		Go.defaultEaseType = GoEaseType.QuadInOut;		
		// Both lower doors slide 2 units apart over 0.3 s, relative to their current spot, so each
		// later tween undoes the one before.
		Go.to(drzwiL, 0.3f, new GoTweenConfig()
			.localPosition(new Vector3(-2f,0f,0f), isRelative: true).onComplete(c => {Dalej ();}));				
		Go.to(drzwiR, 0.3f, new GoTweenConfig()
			.localPosition(new Vector3(2f,0f,0f), isRelative: true));				
			
	}
	
	void Dalej () {
		// Sorting order 10 draws the closing doors above the hero.
		drzwiLSpr.SortingOrder = 10; drzwiRSpr.SortingOrder = 10;
		
		Go.to(drzwiL, 0.3f, new GoTweenConfig()
			.localPosition(new Vector3(2f,0f,0f), isRelative: true).onComplete(c => {Dalej2 ();}));				
		Go.to(drzwiR, 0.3f, new GoTweenConfig()
			.localPosition(new Vector3(-2f,0f,0f), isRelative: true));		
		
	}
	
	void Dalej2 () {
		// The hero is deactivated around the teleport to celGora and then reactivated.
		Master.instance.Bohater.SetActive(false);
		drzwiLSpr.SortingOrder = 1; drzwiRSpr.SortingOrder = 1;
		drzwiGoraLSpr.SortingOrder = 10; drzwiGoraRSpr.SortingOrder = 10;
		Master.instance.Bohater.transform.position = celGora.position;
		Master.instance.Bohater.SetActive(true);
		AudioManager.instance.Audio3FromString("door_open1",1f,1f);	
			
		Go.defaultEaseType = GoEaseType.QuadInOut;		
		Go.to(drzwiGoraL, 0.3f, new GoTweenConfig()
			.localPosition(new Vector3(-2f,0f,0f), isRelative: true).onComplete(c => {Dalej3 ();}));				
		Go.to(drzwiGoraR, 0.3f, new GoTweenConfig()
			.localPosition(new Vector3(2f,0f,0f), isRelative: true));				
			
	}
	
	void Dalej3 () {
		AudioManager.instance.Audio3S(Master.instance.Audio_DoorClode,1f,1f);
		drzwiGoraLSpr.SortingOrder = 1; drzwiGoraRSpr.SortingOrder = 1;
		// These closing tweens reuse the QuadInOut default that Dalej2 set.
		Go.to(drzwiGoraL, 0.3f, new GoTweenConfig()
			.localPosition(new Vector3(2f,0f,0f), isRelative: true));				
		Go.to(drzwiGoraR, 0.3f, new GoTweenConfig()
			.localPosition(new Vector3(-2f,0f,0f), isRelative: true));		
		
		// Direction -1 and cleared velocity restart the player, and clearing Otwieram rearms the
		// trigger.
		PlayerClass.instance.kierunek = -1;
			PlayerClass.instance.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
			PlayerClass.instance.Stop = false;
		Otwieram = false;
	}

}
