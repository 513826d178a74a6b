/*
 * Destroys anything that enters this trigger and spawns a splash where it was. If it is the
 * player, the camera stops following, the health bar is hidden, and the level reloads two seconds
 * later.
 */
using UnityEngine;
using System.Collections;

public class Remover : MonoBehaviour {

	public GameObject splash;

	void OnTriggerEnter2D(Collider2D col)
	{

		if(col.gameObject.tag == "Player")
		{
			GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraFollow>().enabled = false;


			if(GameObject.FindGameObjectWithTag("HealthBar").activeSelf == true)
			{
				GameObject.FindGameObjectWithTag("HealthBar").SetActive(false);
			}
			
			Instantiate(splash, col.transform.position, transform.rotation);
			Destroy(col.gameObject);
			// Runs on this object, since the player has just been destroyed.
			StartCoroutine("ReloadGame");
		}
		else
		{
			Instantiate(splash, col.transform.position, transform.rotation);
			Destroy(col.gameObject);
		}
	}

	IEnumerator ReloadGame()
	{
		yield return new WaitForSeconds(2);
		Application.LoadLevel(Application.loadedLevel);
	}
}
