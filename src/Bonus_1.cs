/*
 * Shows a floating score of up to three digits on the GUI camera at a world position, then
 * despawns itself into the "UI" pool. Score picks the digit objects, moves the coin sprite after
 * the last digit and replays the animation. Koniec starts the delayed despawn, and SpamujMonetke
 * passes the rounded-up amount to LewelSpawn before spawning a coin.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class  Bonus_1 : MonoBehaviour {

	public GameObject[] liczba0;
	public GameObject[] liczba1;
	public GameObject[] liczba2;
	public GameObject[] Miejsca;
	
	public Animation Aim;
	
	public Transform Target;
	
	public Camera worldCamera;
	public Camera guiCamera;
	
	public Transform trans;
	public Transform SpritCoin;
	public Transform Coin;
	
	private Vector3 tarrget;

	private int kasa;

	
	void Awake() {
		worldCamera = Master.instance.WorldCam;
		guiCamera = Master.instance.UICAm;
	}
	/// <summary>
	/// Converts tarrget from world camera viewport space to GUI camera world space and keeps this
	/// object's own z. It is called from Score, not every frame.
	/// </summary>
	void LateUpdate1()
	{
		//ustawiam kamere celujacą i kamerę gui
		Vector3 worldPosition = worldCamera.WorldToViewportPoint(tarrget);
		worldPosition = guiCamera.ViewportToWorldPoint(worldPosition);
		
		trans.position = new Vector3(worldPosition.x, worldPosition.y, trans.position.z);
		
		
	}
	
	void OnSpawned(){
		transform.localScale = new Vector3(0.41f, 0.41f, 0.41f);
		Score(Master.instance.Bonus_Score, Master.instance.BonusPozycja);
	}
	
	public void Score(float score, Vector3 poz){
		
		// Rounded up, so a score of 12.2 gives 13.
		kasa = Mathf.CeilToInt(score);

		tarrget = poz;
		
		LateUpdate1();
		Aim.Rewind();
		Aim.Play();
		
		
		string s = score.ToString();
		
		//pokazuje wszystkie liczby
		Miejsca[0].SetActive(true);
		Miejsca[1].SetActive(true);
		Miejsca[2].SetActive(true);
		
		
		// forOffset ends as 98, 137 or 178 for one, two or three digits, which moves the coin
		// sprite past the last digit shown.
		float forOffset = 0f;
		
		
		
		//ustalam wartośc pierwszej liczby
		// Each row turns on only the object whose index matches the digit, so a row needs 10
		// entries.
		int cyfra0 = int.Parse(s[0].ToString());
		
		
		
		int forCount = 0;
		forOffset = 98f;
		
		foreach(GameObject go in liczba0){
			if(forCount == cyfra0)
				go.SetActive(true);
			else
				go.SetActive(false);
			
			forCount += 1;
		}
		
		
		// jesli jest co wiecej niz cyfra to aktywuje dalsze numery
		
		if(score > 9){
			int cyfra1 = int.Parse(s[1].ToString());
			forCount = 0;
			forOffset = 137f;
			foreach(GameObject go in liczba1){
				if(forCount == cyfra1)
					go.SetActive(true);
				else
					go.SetActive(false);
				
				forCount += 1;
			}
		}
		else{
			Miejsca[1].SetActive(false);
		}
		
		if(score > 99){
			int cyfra2 = int.Parse(s[2].ToString());
			forCount = 0;
			forOffset = 178f;
			
			foreach(GameObject go in liczba2){
				if(forCount == cyfra2)
					go.SetActive(true);
				else
					go.SetActive(false);
				
				forCount += 1;
			}
		}
		else{
			Miejsca[2].SetActive(false);
		}

		//przenoszę spryta monety :D raz sztuka!
		SpritCoin.localPosition = new Vector3(forOffset, SpritCoin.localPosition.y, SpritCoin.localPosition.z);
	}
	
	
	void Koniec(){
		StartCoroutine(Zakoncz());
	}
	
	IEnumerator Zakoncz(){
		yield return new WaitForSeconds(1f);
		
		//despawnuj
		PathologicalGames.PoolManager.Pools["UI"].Despawn(trans);
		
		//dezaktywuj ;D
		gameObject.SetActive(false);
		
		
		
	}
	
	void SpamujMonetke(){
		

		
		// Set before the spawn, so the amount is already stored when the coin appears.
		LewelSpawn.instance.KasaDoPrzekaz = kasa;
		
		
		PathologicalGames.PoolManager.Pools["UI"].Spawn(Coin, SpritCoin.position, Quaternion.identity);
		
		
	}
}
