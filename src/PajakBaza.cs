/*
 * Subscribes while enabled to the base's end event, then hits the linked boss with 100000 damage.
 */
using UnityEngine;

public class PajakBaza : MonoBehaviour {

	public EnemyBoss EnemySkr;
	
	void OnEnable () {
		Baza.instance.bazaKoniec += new Baza.BazaKoniec(bazaKoniec);
	}

	void OnDisable(){
		Baza.instance.bazaKoniec-=new Baza.BazaKoniec(bazaKoniec);
	}

	void bazaKoniec(){
		EnemySkr.Dostalem(100000);
	}
}
