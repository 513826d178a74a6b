/*
 * Scrolls a pooled background piece along x at a fraction of the camera's travel since it spawned.
 * It despawns itself once the car is more than 60 units past it.
 */
using UnityEngine;

public class ParalaksaMini : MonoBehaviour {

	public Transform trans;
	public Transform target;

	public float liczba;
	public Vector3 StartPoz;
	public Vector3 IStartPoz;

	public float Odleglosc;
	// Use this for initialization
	void Start () {
		target = CameraT.instance.gameObject.transform;
		trans = transform;
		StartPoz=target.position;
		IStartPoz=trans.position;
	}

	void OnSpawned(){
		LewelSpawn.instance.TloBg.Add(this);
		Odleglosc=0;
		// On a first spawn target may still be unset, and Start records both positions instead.
		if(target!=null){StartPoz=target.position;IStartPoz=trans.position;}
	}
	
	// Update is called once per frame
	void Update () {
		if(CarControler.instance!=null && CarControler.instance.trans!=null){
			// Odleglosc only changes while the car is to the right, so it is negative: a car at
			// 100 and a piece at 30 give -70, below -60, so the piece despawns.
			if(CarControler.instance.trans.position.x>trans.position.x){Odleglosc=trans.position.x-CarControler.instance.trans.position.x;}
			if(Odleglosc<-60){
				PathologicalGames.PoolManager.Pools["Tlo"].Despawn(trans);
				LewelSpawn.instance.TloBg.Remove(this);
			}
		}
	}

	void FixedUpdate(){
		// With liczba 4 and the camera 20 units past StartPoz, the piece sits 5 units past
		// IStartPoz.
		trans.position = new Vector3(IStartPoz.x+(target.position.x - StartPoz.x)/liczba , trans.position.y , trans.position.z);
	}
}
