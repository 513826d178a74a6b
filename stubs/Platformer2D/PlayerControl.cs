// Replaces the Unity 2D Platformer sample's PlayerControl: the player's taunt.
using System.Collections;
using UnityEngine;

public class PlayerControl : MonoBehaviour
{
	// The taunt is voiced this long after the score changes.
	const float TauntDelay = 1f;

	// Waits a moment, then the player's AudioSource plays its clip.
	public IEnumerator Taunt()
	{
		yield return new WaitForSeconds(TauntDelay);
		AudioSource voice = GetComponent<AudioSource>();
		if (voice != null)
			voice.Play();
	}
}
