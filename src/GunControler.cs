/*
 * Fires a pooled bullet from Gun each time Master raises Fire, then blocks further shots for 0.5 s
 * while both Celowniki objects are hidden. CoSekunda, once started, searches Master's EnemyList
 * every second. It fires a three-shot burst if an enemy is near, and otherwise points SmothT at
 * celZero.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;
using System.Linq;

public class GunControler : MonoBehaviour {
	public Transform Gun;
	public Transform Pocisk1;
	public Transform Target;
	public LookAtConstraint SmothT;
	public Transform celZero;
	Transform trans;
	public bool naladuj;
	public GameObject[] Celowniki;

	void Start () {
		trans = transform;
	}

	void OnEnable()
	{
		// Subscribing here and unsubscribing in OnDisable keeps an inactive gun from firing and
		// stops handlers from stacking on re-enable.
		Master.Fire += Fire;
		// A reload cut short by the object's deactivation starts again, so the lock is released.
		if(naladuj)
		{
			StartCoroutine(Przeladuj());
		}
	}

	void OnDisable()
	{
		Master.Fire -= Fire;
	}

	void Fire(bool isFire)
	{
		if(!naladuj)
		{
			SpamFire();
			StartCoroutine(Przeladuj());
		}
	}

	IEnumerator Przeladuj()
	{
		// While this is true, Fire does nothing, so shots are at least 0.5 s apart.
		naladuj = true;
		Celowniki[0].SetActive(false);
		Celowniki[1].SetActive(false);
		yield return new WaitForSeconds (0.5f);
		Celowniki[0].SetActive(true);
		Celowniki[1].SetActive(true);
		naladuj = false;
	}

	IEnumerator CoSekunda()
	{

		yield return new WaitForSeconds (1f);
		ZnajdzCel ();
		
		// The loop re-arms itself only while the object is active.
		if (gameObject.activeSelf) {
			StartCoroutine (CoSekunda ());
		}
	}

	void SpamFire()
	{
		AudioManager.instance.Audio1FromString ("GunSilent", Random.Range (0.89f, 1.12f), 1);
		PathologicalGames.PoolManager.Pools["P"].Spawn(Pocisk1, Gun.position, Gun.rotation);
	}

	IEnumerator FireEEE()
	{
		yield return new WaitForSeconds (0.1f);
		SpamFire ();
		yield return new WaitForSeconds (0.1f);
		SpamFire ();
		yield return new WaitForSeconds (0.1f);
		SpamFire ();
		yield return new WaitForSeconds (0.1f);
	}

	void ZnajdzCel()
	{
		// Picks the closest enemy within 10 units that lies no more than 4 units behind on x. With
		// the gun at x=0, an enemy at x=-3 qualifies and one at x=-5 does not. The result is null
		// when nothing matches.
		Transform cel = Master.instance.EnemyList.Where(go => Vector3.Distance(go.transform.position, trans.position) < 10F && trans.position.x-4 < go.transform.position.x).OrderBy(go => Vector3.Distance(go.transform.position, trans.position)).FirstOrDefault();
		if (cel != null) {
			StartCoroutine (FireEEE ());
		} else {
			SmothT.target = celZero;
		}
	}
	
}
