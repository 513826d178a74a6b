/*
 * Pickup that, while LewelAchieved is 0, shows a tutorial label tracking it. When a layer-14
 * collider touches it, it hides itself, reports the capture to BazaSkr, spawns debris and a bomb,
 * plays an explosion sound and grants achievements 1 and 2 when their conditions hold.
 */
using UnityEngine;
using PathologicalGames;

public class Diament : MonoBehaviour {

	public Baza BazaSkr;

	public Transform TutOpis;

	void OnEnable () {
		if(Org.instance.LewelAchieved==0){
			TutOpis=PoolManager.Pools["UI"].Spawn(LewelSpawn.instance.BazaTut[0],transform.position,Quaternion.identity);
			UIBazaTut Tut=TutOpis.gameObject.GetComponent<UIBazaTut>();
			Tut.Target=transform;
		}
	}

	void OnDisable(){
		if(TutOpis!=null){
			PoolManager.Pools["UI"].Despawn(TutOpis);
			TutOpis=null;
		}
	}

	void OnTriggerEnter2D ( Collider2D other) {
		// Only layer 14 captures. Deactivating first also runs OnDisable, which returns the
		// tutorial label to the UI pool.
		if(other.gameObject.layer==14){
			gameObject.SetActive(false);
			BazaSkr.Zdobyta();
			Master.instance.KolorSkrawkow=Color.white;
			PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki,transform.position,Quaternion.identity);
			AudioManager.instance.Audio4S(Master.instance.Audio_Explo,Random.Range(0.89f,1.23f));
			Master.BezZwolnienia=true;
			PoolManager.Pools["P"].Spawn(Master.instance.Bomba,transform.position,Quaternion.identity);

			if(!StoreManager.instance.AchivZdobyte[1]){
				LewelSpawn.instance.ZdobytyAchivment(1);
			}
			// Achievement 2 additionally requires LewelAchieved of at least 10.
			if(Org.instance.LewelAchieved>=10 && !StoreManager.instance.AchivZdobyte[2]){
				LewelSpawn.instance.ZdobytyAchivment(2);
			}
		}
	}
}
