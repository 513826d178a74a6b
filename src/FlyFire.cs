/*
 * Fires a warning and a shot whenever LatanieSkr raises JestAtak, which is listened to only while
 * this component is enabled. Each event starts its own Fire coroutine, so events close together
 * run side by side. Fire plays an alarm and blinks FireAlart four times over about 0.9 s. It then
 * plays launch sounds and spawns Kula from the "Baza" pool at Lufa's position and rotation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PathologicalGames;

public class FlyFire : MonoBehaviour
{
	public Latanie LatanieSkr;
	public GameObject FireAlart;
	public Transform Lufa;
	public AudioClip FireAlarm;
	public Transform Kula;

	void OnEnable ()
	{
		LatanieSkr.JestAtak += JestAtak;
		FireAlart.SetActive(false);
	}

	void OnDisable ()
	{
		LatanieSkr.JestAtak -= JestAtak;
	}

	void Start ()
	{
	
	}

	void JestAtak ()
	{
		StartCoroutine(Fire());
	}


	IEnumerator Fire ()
	{
		float Odlegosc=Vector3.Distance(Lufa.position,Master.instance.Player.position);
		// Volume falls with distance: 2/d*2 is 4/d, so a player 8 units away hears it at 0.5.
		AudioManager.instance.Audio3S(FireAlarm,Random.Range(1.16f,1.34f),2/Odlegosc*2);
		yield return null;
		yield return new WaitForSeconds(0.1f);
		FireAlart.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		FireAlart.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		FireAlart.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		FireAlart.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		FireAlart.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		FireAlart.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		FireAlart.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		FireAlart.SetActive(false);
		LewelSpawn.instance.RodzajAmmo=1;
		// Measured again because the player may have moved during the blinking.
		Odlegosc=Vector3.Distance(Lufa.position,Master.instance.Player.position);
		AudioManager.instance.Audio2S(Master.instance.Audio_WhipDown,1,5/Odlegosc);
		AudioManager.instance.Audio2FromString("rocketLounch", Random.Range (1.16f, 1.34f), 2/Odlegosc*2);
		PoolManager.Pools["Baza"].Spawn(Kula,Lufa.position,Lufa.rotation);

	}

	void Update ()
	{
	
	}
}
