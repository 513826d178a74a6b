/*
 * Runs a boss that walks in from one side, greets the player, then cycles between jumping to
 * target points and playing attacks, while its neck turns toward the player. Start mirrors the
 * boss if it is on the right, starts a camera-zoom loop and starts the Paczatek entry coroutine.
 * Paczatek ends by calling LosujAtak, and each jump or attack coroutine calls LosujAtak again when
 * it finishes, so one chain of coroutines runs for as long as the object is active. FireFace and
 * FireArm are public and spawn pooled projectiles from the muzzle transforms. FaceFire is shared
 * with Update and levels the neck while face shots run.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;
public class KinkKong : MonoBehaviour {
	public Transform Szyja;
	public Transform trans;
	public Animator Anim;
	public Animator AnimMorda;
	private Vector3 Angle;
	private float AngleSmoth;
	/// <summary>
	/// Units per second, since the walking loops scale it by Time.deltaTime.
	/// </summary>
	private float SpeedWalk= 10;
	private float Vel;
	public bool FaceFire;
	public Transform Kula;
	public bool JestemZ_Prawej;
	public EnemyBoss EnemyBossSkr;
	public Transform[]GubReka;
	public Transform[]GunFace;
	private Vector3 Vel2;
	/// <summary>
	/// GdzieBylem and GdzieJestem index MalaCelL or MalaCelR. Index 0 gets the Stoi attacks and
	/// JumpParter; any other index gets the Wisi attacks and JumpPietro.
	/// </summary>
	public int GdzieBylem;
	public int GdzieJestem;
	/// <summary>
	/// Set after every jump and cleared after every attack, so LosujAtak never chooses two jumps in
	/// a row.
	/// </summary>
	private bool BylJump;
	void Start () {
		trans =transform;
		if(JestemZ_Prawej == true){
			// The 180° Y turn flips local +x to world -x, which is why the walking loops use the
			// same positive Translate on both sides.
			trans.eulerAngles=new Vector3(0,180,0);
		}
		StartCoroutine(CoJakisCzas());
	
		StartCoroutine (Paczatek ());

	}
	IEnumerator CoJakisCzas(){
		// For the first 8 seconds this sets zoom 18 once per second. After that it sets zoom 15
		// every 4 seconds while the object is active.
		for(int i = 0; i < 8; i++){
			CameraT.instance.Przyblizenie= 18;
			yield return new WaitForSeconds(1);

		}
		while(gameObject.activeSelf){
			yield return new WaitForSeconds(4);
			CameraT.instance.Przyblizenie= 15;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Master.instance !=  null && Master.instance.Player != null){

			if(FaceFire == false ){
				if(JestemZ_Prawej == false){
					Angle=new Vector3(0,0,Mathf.Atan2(Master.instance.Player.position.y-Szyja.position.y,Master.instance.Player.position.x-(Szyja.position.x))*Mathf.Rad2Deg);
				}else{
					// The operands are swapped to match the mirrored body. Example: with the
					// player level with the neck and to its left, the y difference is 0 and the x
					// difference is positive, so Atan2 gives 0 and the neck stays level.
					Angle=new Vector3(0,0,Mathf.Atan2(Szyja.position.y-Master.instance.Player.position.y,Szyja.position.x-(Master.instance.Player.position.x))*Mathf.Rad2Deg);
				}
			}else{
				Angle=Vector3.zero;
			}
			
			
			// A smoothing time of 0.1 s eases the neck toward the aim. Vel carries the damping
			// velocity from frame to frame.
			AngleSmoth=Mathf.SmoothDamp(AngleSmoth,Angle.z,ref Vel,0.1f);
			if(JestemZ_Prawej == false){
				Szyja.eulerAngles=new Vector3(Szyja.eulerAngles.x,Szyja.eulerAngles.y,AngleSmoth);
			}else{
				// The mirrored branch pins x and y to 0 and 180 and negates the angle, matching
				// the Y flip applied in Start.
				Szyja.eulerAngles=new Vector3(0,180,-AngleSmoth);
			}

		}
			
	}
	IEnumerator Paczatek(){
	
		// Delays the first read of Baza.instance by one frame.
		yield return null;
		// Starting at 1000 makes whichever walk loop runs enter at least once.
		float Dis = 1000;
	
		// Without targets, the boss walks to a fixed offset from Baza. Example: Baza at x=0 and a
		// left boss at x=-30 gives Dis=40, which shrinks by 10·dt each frame until it is ≤2. Dis
		// is measured before the step, so one more step follows.
		if (Baza.instance.MalaCelL.Length == 0 || Baza.instance.MalaCelR.Length == 0) {
			while (Dis > 2) {

				if (JestemZ_Prawej == false) {
					Dis = (Baza.instance.transform.position.x + 10) - (trans.position.x);
					print ("tutajJestem" + Dis);
					yield return null;
					trans.Translate (new Vector3 (SpeedWalk * Time.deltaTime, 0, 0));
				} else {
				
					Dis = ((trans.position.x) - (Baza.instance.transform.position.x + 40));
					print ("tutajJestem" + Dis);
					yield return null;
					trans.Translate (new Vector3 (SpeedWalk * Time.deltaTime, 0, 0));
				}


			}
		}
		// If the first loop ran, Dis is already ≤2 here, so these loops exit after a single step.
		if(JestemZ_Prawej == false && Baza.instance.MalaCelL.Length > 0){
			while (Dis > 2) {
				print ("tutajJestem2");
				Dis =((Baza.instance.MalaCelL [0].transform.position.x)-(trans.position.x));
				yield return null;
				trans.Translate (new Vector3 (SpeedWalk * Time.deltaTime, 0, 0));
			}

		}
		else if(JestemZ_Prawej == true && Baza.instance.MalaCelR!=null)
		{	while (Dis > 2) {
				print ("tutaj");
				Dis =((trans.position.x)-Baza.instance.MalaCelR[0].transform.position.x);
				yield return null;
				trans.Translate (new Vector3 (SpeedWalk * Time.deltaTime, 0, 0));
			}
		}
	

		// Greeting: animation, roar half a second later, zoom, then after a further second the
		// first choice of action.
		Anim.CrossFade ("Hellou", 0.5f);
		yield return new WaitForSeconds (0.5f);
		MordaArgh ();
		CameraT.instance.Przyblizenie= 18;
		yield return new WaitForSeconds (1);
		LosujAtak ();


	}
	void LosujAtak(){
		GdzieBylem = GdzieJestem;
		bool Skok = false;
	
		// A jump is only considered when the current side has more than one target point.
		if (Baza.instance.MalaCelL.Length > 1 && JestemZ_Prawej == false || Baza.instance.MalaCelR.Length > 1 && JestemZ_Prawej == true) {
			int cel = 0;
			if (ExtRandom<bool>.Chance (40, 60) && BylJump == false) {
				Skok = true;
				// This rerolls until the index differs from the current spot. The Length > 1 check
				// above is what lets this loop end.
				do {
					if (JestemZ_Prawej == false) {
						cel = Random.Range (0, Baza.instance.MalaCelL.Length);
						
					} else {
						cel = Random.Range (0, Baza.instance.MalaCelR.Length);
					}
				} while(cel == GdzieJestem);

				GdzieJestem = cel;
				// Index 0 gets the ground jump. Any other index gets JumpPietro, so inside
				// JumpPietro Gdzie is never 0.
				if (cel != 0) {
					StartCoroutine (JumpPietro (cel));

				} else {
					StartCoroutine (JumpParter(cel));
				}
					
			}
		}
		if (GdzieJestem == 0  && Skok == false) {
			// Random.Range with int arguments excludes the maximum, so Ran is 0, 1 or 2.
			int Ran = Random.Range (0, 3);
			if (Ran == 0) {
				StartCoroutine (StoiAtak1 ());
			} else if(Ran == 1){
				StartCoroutine (StoiAtak2 ());
			}
			if(Ran == 2){
				StartCoroutine (StoiAtak3 ());
			}
		}
		else if(GdzieJestem != 0 && Skok == false){
			int Ran = Random.Range (0, 3);
			if (Ran == 0) {
				StartCoroutine (WisiAtak1 ());
			} else if(Ran == 1){
				StartCoroutine (WisiAtak2 ());
			}
			if(Ran == 2){
				StartCoroutine (WisiAtak3 ());
			}
		}
	}
	IEnumerator JumpParter(int Gdzie){
		Anim.CrossFade ("WisiJump", 0.5f);
		AudioManager.instance.Audio4FromString("Troll01_AttackLong_01", Random.Range(0.89f,1.23f) ,1);
		yield return new WaitForSeconds (1);
		Anim.Play ("JumoZiemia",0,0);
		// The move lasts 30 frames with a step of 2·dt. At 60 fps currentStep reaches 1.0 on the
		// last frame. At 120 fps it only reaches 0.5, and the snap after the loop finishes the
		// move. At slower rates Lerp clamps at 1 early.
		int klatki = 30;
		Vector3 StartPos = trans.position;
		Vector3 WhrePos = Vector3.zero;
		if (JestemZ_Prawej == false) {
			WhrePos = Baza.instance.MalaCelL [Gdzie].position;
		} else {
			WhrePos = Baza.instance.MalaCelR [Gdzie].position;
		}
		float X = StartPos.x;
		float Y = StartPos.y;
		float currentStep = 0.0f;

		while(klatki > 0) {
			klatki--;
			currentStep += (2.0f) * Time.deltaTime;

			if(JestemZ_Prawej == false){
				// The target position is read every frame, so a moving target point is followed.
				X = Mathf.Lerp(StartPos.x,Baza.instance.MalaCelL [Gdzie].position.x, currentStep);

				Y= Mathf.Lerp(StartPos.y,Baza.instance.MalaCelL [Gdzie].position.y, currentStep);
			}else{
				X = Mathf.Lerp(StartPos.x,Baza.instance.MalaCelR [Gdzie].position.x, currentStep);
				
				Y= Mathf.Lerp(StartPos.y,Baza.instance.MalaCelR [Gdzie].position.y, currentStep);
			}
			trans.position = new Vector3 (X, Y, trans.position.z);
			yield return null;

		}
		AudioManager.instance.Audio4FromString("mechanical_001", Random.Range(0.89f,1.23f) ,1);
		// Snaps to the position captured before the loop, covering any distance the frame-limited
		// lerp left.
		trans.position = WhrePos;
		yield return new WaitForSeconds (1);
		BylJump = true;
		LosujAtak ();
	
	}
	IEnumerator StoiAtak1(){
		// When ZAbity is true only the animation is skipped. The 6-second wait and the next
		// LosujAtak still run, so the chain keeps going.
		if(EnemyBossSkr.ZAbity == false){
			Anim.CrossFade ("stoi_Atak1", 0.5f);
		}
		yield return new WaitForSeconds (5);
		yield return new WaitForSeconds (1);
		BylJump = false;
		LosujAtak ();
	}
	IEnumerator StoiAtak2(){
		if(EnemyBossSkr.ZAbity == false){
			Anim.CrossFade ("stoi_Atak2", 0.5f);
		}
		yield return new WaitForSeconds (5);
		yield return new WaitForSeconds (1);
		BylJump = false;
		LosujAtak ();
	}
	IEnumerator StoiAtak3(){
		if(EnemyBossSkr.ZAbity == false){
			Anim.CrossFade ("stoi_Atak3", 0.5f);
		}
		yield return new WaitForSeconds (5);
		yield return new WaitForSeconds (1);
		BylJump = false;
		LosujAtak ();
	}
	IEnumerator JumpPietro(int Gdzie){
		// The take-off animation depends on where the boss left from. The in-air animation is
		// chosen below.
		if (GdzieBylem == 0) {
			Anim.CrossFade ("StoiJump", 0.5f);
		}
		if (GdzieBylem != 0) {
			Anim.CrossFade ("WisiJump", 0.5f);
		}
		yield return new WaitForSeconds (1);
		AudioManager.instance.Audio4FromString("Troll01_AttackLong_01", Random.Range(0.89f,1.23f) ,1);
		yield return new WaitForSeconds (1);
		if (GdzieBylem != 0 && Gdzie !=0) {
			Anim.CrossFade ("JumpWiszacy",0.1f);
		}
		if (GdzieBylem == 0 && Gdzie !=0) {
			Anim.CrossFade ("_Jump",0.01f,0,0);
		}
		int klatki = 30;
		Vector3 StartPos = trans.position;
		Vector3 WhrePos = Vector3.zero;
		if (JestemZ_Prawej == false) {
			WhrePos = Baza.instance.MalaCelL [Gdzie].position;
		} else {
			WhrePos = Baza.instance.MalaCelR [Gdzie].position;
		}
		float X = StartPos.x;
		float Y = StartPos.y;
		float currentStep = 0.0f;
		
		while(klatki > 0) {
			klatki--;
			currentStep += (2.0f) * Time.deltaTime;
			
			if(JestemZ_Prawej == false){
				X = Mathf.Lerp(StartPos.x,Baza.instance.MalaCelL [Gdzie].position.x, currentStep);
				
				Y= Mathf.Lerp(StartPos.y,Baza.instance.MalaCelL [Gdzie].position.y, currentStep);
			}else{
				X = Mathf.Lerp(StartPos.x,Baza.instance.MalaCelR [Gdzie].position.x, currentStep);
				
				Y= Mathf.Lerp(StartPos.y,Baza.instance.MalaCelR [Gdzie].position.y, currentStep);
			}
			trans.position = new Vector3 (X, Y, trans.position.z);
			yield return null;
			
		}
		AudioManager.instance.Audio4FromString("mechanical_001", Random.Range(0.89f,1.23f) ,1);
		trans.position = WhrePos;
		yield return new WaitForSeconds (1);
		BylJump = true;
		LosujAtak ();
	}
	IEnumerator WisiAtak1(){
		if(EnemyBossSkr.ZAbity == false){
			Anim.CrossFade ("_atak1", 0.5f);
		}
		yield return new WaitForSeconds (5);
		yield return new WaitForSeconds (1);
		BylJump = false;
		LosujAtak ();
	}
	IEnumerator WisiAtak2(){
		if(EnemyBossSkr.ZAbity == false){
			Anim.CrossFade ("_atak2", 0.5f);
		}
		yield return new WaitForSeconds (5);
		yield return new WaitForSeconds (1);
		BylJump = false;
		LosujAtak ();
	}
	IEnumerator WisiAtak3(){
		if(EnemyBossSkr.ZAbity == false){
			Anim.CrossFade ("_atak3", 0.5f);
		}
		yield return new WaitForSeconds (5);
		yield return new WaitForSeconds (1);
		BylJump = false;
		LosujAtak ();
	}
	void MordaArgh(){
		AnimMorda.Play ("Morda" , 0,0);
		float dist = Vector3.Distance (Master.instance.Player.position, transform.position);
		// Volume falls with distance. At 25 units it is 1 - 25/50 = 0.5.
		AudioManager.instance.Audio3FromString ("Troll01_Groan_01", Random.Range (0.89f, 1.23f), 1 - (dist / 50));
	}
	void MordaAtack(){
		AnimMorda.Play ("Atak" , 0,0);
		float dist = Vector3.Distance (Master.instance.Player.position, transform.position);
		AudioManager.instance.Audio2FromString ("Troll01_Attack_05", Random.Range (0.89f, 1.23f), 1 - (dist / 50));
	}
	public void FireFace(){
		StartCoroutine(FireFaceE());
	}
	IEnumerator FireFaceE(){
		// 30 shots, 0.05 s apart, about 1.5 s in all, plus the 0.3 s lead-in.
		int Ile = 30;
		int Il = 0;
		FaceFire = true;
		MordaAtack ();
		yield return new WaitForSeconds (0.3f);
		while(Ile >0){
			Ile--;
			// The index advances before each shot, so with three muzzles the order is 1, 2, 0, 1,
			// … With a single muzzle it stays at 0.
			if(Il >= GunFace.Length-1){
				Il = 0;

			}
			else{
				Il ++;
			}
			GunFace[Il].gameObject.SetActive(true);
			float dist = Vector3.Distance (Master.instance.Player.position, transform.position);
			AudioManager.instance.Audio3FromString ("weap", Random.Range (0.89f, 1.23f), 1 - (dist / 40));
			// Set just before each Spawn: face shots use 1 and arm shots use 0.
			LewelSpawn.instance.RodzajAmmo = 1;
			// Spawns from the pool named "P" at the current muzzle's pose. The muzzle is shown for
			// 0.05 s.
			PoolManager.Pools["P"].Spawn(Kula,GunFace[Il].transform.position,GunFace[Il].transform.rotation);
			yield return new WaitForSeconds (0.05f);
			GunFace[Il].gameObject.SetActive(false);
		}
		yield return null;
		// Turns every muzzle off once the loop has finished.
		for(int i = 0 ; i < GunFace.Length; i++){
			GunFace[i].gameObject.SetActive(false);
		}
		// Clearing the flag lets Update resume aiming the neck at the player.
		FaceFire = false;
	}
	public void FireArm(){
		StartCoroutine(FireArmE());
	}
	IEnumerator FireArmE(){
		// 20 shots, 0.08 s apart. Muzzle cycling works the same way as in FireFaceE.
		int Ile = 20;
		int Il = 0;
		// This clears FaceFire at the start, so the neck resumes tracking even while a face burst
		// is still running.
		FaceFire = false;
		while(Ile >0){
			Ile--;
			if(Il >= GubReka.Length-1){
				Il = 0;
				
			}
			else{
				Il ++;
			}
			GubReka[Il].gameObject.SetActive(true);
			float dist = Vector3.Distance (Master.instance.Player.position, transform.position);
			AudioManager.instance.Audio3FromString ("weap", Random.Range (0.89f, 1.23f), 1 - (dist / 40));
			LewelSpawn.instance.RodzajAmmo = 0;
			PoolManager.Pools["P"].Spawn(Kula,GubReka[Il].transform.position,GubReka[Il].transform.rotation);
			yield return new WaitForSeconds (0.08f);
			GubReka[Il].gameObject.SetActive(false);


		}
		yield return null;
		for(int i = 0 ; i < GubReka.Length; i++){
			GubReka[i].gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Plays the face animation from its first frame, with a random pitch at full volume.
	/// </summary>
	public void Smiech(){
		AnimMorda.Play ("Smiech" , 0,0);
		AudioManager.instance.Audio4FromString ("Troll01_L", Random.Range (0.89f, 1.23f), 1);
	}
}
