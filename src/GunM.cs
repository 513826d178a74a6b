/*
 * Makes a pooled turret attack the player on a random 0.2–1.4 s check cycle. Each attack flickers
 * Laser, fires Kula from Lufa through pool "P", and then waits a random 1.2–2.4 s. The eAtaku flag
 * keeps attacks from overlapping, and Update holds GunT at zero world rotation.
 */
using UnityEngine;
using System.Collections;

public class GunM : MonoBehaviour {
	public Transform GunT;
	public bool eAtaku;
	public Transform Kula;
	public Transform Lufa;
	public GameObject Laser;
	public int RodzajAmmo;

	void Start () {
	
	}

	void OnEnable()
	{
		// The flag is cleared on reuse so that an attack cut off by deactivation cannot leave the
		// turret locked.
		eAtaku = false;
		StartCoroutine (CoChwile ());
	}

	void Update () 
	{
			GunT.eulerAngles = new Vector3 (0, 0, 0);
	}

	IEnumerator CoChwile()
	{
		yield return new WaitForSeconds (Random.Range (0.2f, 1.4f));
		// The turret attacks only when the player is to its left by less than 20 units. With GunT
		// at x=50, a player at x=35 triggers an attack, since 55>50 and 35<50, while a player at
		// x=25 does not.
		if(Master.instance.Player.position.x + 20 > GunT.position.x)
		{
			if(Master.instance.Player.position.x < GunT.position.x && !eAtaku)
			{
				eAtaku = true;
				StartCoroutine(Atak());
			}
		}
		StartCoroutine (CoChwile());
	}

	IEnumerator Atak()
	{
		AudioManager.instance.Audio3FromString ("mechanical_003", Random.Range (0.8f, 1.11f), 2);
		Laser.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.15f);
		Laser.gameObject.SetActive (false);
		yield return new WaitForSeconds (0.03f);
		Laser.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.15f);
		AudioManager.instance.Audio3FromString ("weapon_laser_011", Random.Range (0.8f, 1.11f), 1);
		// The shared ammo kind is written before Kula is spawned, not after.
		LewelSpawn.instance.RodzajAmmo = RodzajAmmo;
		PathologicalGames.PoolManager.Pools ["P"].Spawn (Kula, Lufa.position, Lufa.rotation);
		yield return new WaitForSeconds (0.05f);
		Laser.gameObject.SetActive (false);
		yield return new WaitForSeconds (Random.Range (1.2f, 2.4f));
		eAtaku = false;
	}
	
}
