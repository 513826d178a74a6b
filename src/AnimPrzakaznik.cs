/*
 * Relays name-based calls to the player and flashes objects when hit. Each FireN call reaches the
 * player's matching fire method only while PlayerSkr.RodzajBroni equals that number, so one
 * weapon's call does nothing while another weapon is selected. While enabled, it listens to
 * Master.getHit and flickers two object sets on each hit.
 */
using UnityEngine;
using System.Collections;

public class AnimPrzakaznik : MonoBehaviour {
	public   PlayerClass      PlayerSkr;
	public   GameObject []    AddElement;
	public   GameObject []    WylaczElem;
	
	
	/// <summary>
	/// Hiding AddElement here makes the hit flicker start from its resting state. Subscribing here
	/// and unsubscribing in OnDisable stops a disabled object from reacting to hits.
	/// </summary>
	void OnEnable()
	{		
		foreach ( GameObject Element in AddElement){
			Element.SetActive(false);
		}
		Master.getHit += GetHit;	
		
	}
	
	void OnDisable()
	{
		Master.getHit -= GetHit;
	}
	
	void GetHit()
	{
		StartCoroutine(Oberwal());
	}
	
	/// <summary>
	/// Swaps the two sets three times: AddElement shown and WylaczElem hidden for 0.05s, reversed
	/// for 0.02s. It ends with AddElement hidden and WylaczElem shown after about 0.19s. Each hit
	/// starts its own run, so hits that come close together interleave.
	/// </summary>
	IEnumerator Oberwal() {
		foreach ( GameObject Element in AddElement){
			Element.SetActive(true);
		}
		foreach (GameObject Element in WylaczElem){
			Element.SetActive(false);
		}
		
		yield return new WaitForSeconds(0.05f);
		
		foreach ( GameObject Element in AddElement){
			Element.SetActive(false);
		}
		foreach (GameObject Element in WylaczElem){
			Element.SetActive(true);
		}
		
		yield return new WaitForSeconds(0.02f);
		
		foreach ( GameObject Element in AddElement){
			Element.SetActive(true);
		}
		foreach (GameObject Element in WylaczElem){
			Element.SetActive(false);
		}
		
		yield return new WaitForSeconds(0.05f);
		
		foreach ( GameObject Element in AddElement){
			Element.SetActive(false);
		}
		foreach (GameObject Element in WylaczElem){
			Element.SetActive(true);
		}
		
		yield return new WaitForSeconds(0.02f);
		
		foreach ( GameObject Element in AddElement){
			Element.SetActive(true);
		}
		foreach (GameObject Element in WylaczElem){
			Element.SetActive(false);
		}
		
		yield return new WaitForSeconds(0.05f);
		
		foreach ( GameObject Element in AddElement){
			Element.SetActive(false);
		}
		foreach (GameObject Element in WylaczElem){
			Element.SetActive(true);
		}
	}
	
	void Fire0()
	{
		if(PlayerSkr.RodzajBroni == 0){
			PlayerSkr.Fire0();
		}
	}
	
	void Fire1()
	{
		if(PlayerSkr.RodzajBroni == 1){
			PlayerSkr.Fire1();
		}
	}
	
	void Fire2()
	{
		if(PlayerSkr.RodzajBroni == 2){
			PlayerSkr.Fire2();	
		}
	}
	
	void Fire3()
	{
			if(PlayerSkr.RodzajBroni == 3){
			PlayerSkr.Fire3();
		}
	}
	
	void Fire4()
	{
		if(PlayerSkr.RodzajBroni == 4){
			PlayerSkr.Fire4();
		}
	}
	
	
	void Fire5()
	{
			if(PlayerSkr.RodzajBroni == 5){
			PlayerSkr.Fire5();
		}
	}
	
	void Fire6()
	{
		if(PlayerSkr.RodzajBroni == 6){   
			PlayerSkr.Fire6();
		}
	}
	
	/// <summary>
	/// A second action for weapon 6, gated on the same number as Fire6.
	/// </summary>
	void Fire6b()
	{
		if(PlayerSkr.RodzajBroni == 6){
			PlayerSkr.Fire6b();	
		}
	}
	
	
	void Fire7()
	{	
			if(PlayerSkr.RodzajBroni == 7){
			PlayerSkr.Fire7();
		}
	}
	
	void Fire8()
	{
		if(PlayerSkr.RodzajBroni == 8){
			PlayerSkr.Fire8();
		}
	}
	
	void Fire9()
	{
		if(PlayerSkr.RodzajBroni == 9){
			PlayerSkr.Fire9();
		}
	}
	
	
	/// <summary>
	/// Plays only for weapon 3, on the Audio2 pool at pitch 1 and volume 1.
	/// </summary>
	void SoundReload()
	{
		//Auddio na szybki reload
		if(PlayerSkr.RodzajBroni == 3){
			AudioManager.instance.Audio2S(Master.instance.Audio_GunReload,1,1f);
		}	
	}
	
	/// <summary>
	/// The coroutine runs on this component, so it stops if this object is deactivated.
	/// </summary>
	void SpamujBohatera()
	{
		StartCoroutine(Master.instance.SpamujPrzySamoch());
	}
	
	
	void Smierc()
	{
	}

}
