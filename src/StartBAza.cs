/*
 * Swaps in new background music on first contact from a layer 14 collider unless Odrzutowiec is
 * set. It then stops the Meta run, hides the Godzila object, switches to base spawning, and tears
 * down the L pool, its spawned houses and every preloader.
 */
using UnityEngine;


public class StartBAza : MonoBehaviour {
	
	public Baza BazaSkr;
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.layer == 14){
			
			if(!CarControler.instance.NewCarContSkr.Odrzutowiec)
			{
			AudioManager.instance.GetComponent<AudioSource>().Stop();
			AudioManager.instance.GetComponent<AudioSource>().clip = null;
		
			// The old clip is detached first so this unload can free it before the next clip
			// loads.
			Resources.UnloadUnusedAssets();
			AudioClip clip = Resources.Load("Audio/Muzyka/Sound Tricks - Secret Agent",typeof(AudioClip)) as AudioClip; 
			AudioManager.instance.GetComponent<AudioSource>().clip = clip;
			AudioManager.instance.GetComponent<AudioSource>().Play();
			Resources.UnloadUnusedAssets();

			
			CarControler.instance.StopMeta();
			LewelSpawn.instance.GodzilaSkr.gameObject.SetActive(false);
			// KasowanieMiasta stays true only while the city is torn down below.
			LewelSpawn.instance.KasowanieMiasta = true;
			BazaSkr.SpamowanieCzasZaczac();
			print ("iloscPooli"+PathologicalGames.PoolManager.Pools.Count);


// Despawning comes before destroying the pool, so its instances are returned first.
PathologicalGames.PoolManager.Pools["L"].DespawnAll();
PathologicalGames.PoolManager.Pools.Destroy("L");		
Resources.UnloadUnusedAssets();
System.GC.Collect();

			LewelSpawn.instance.DomyZespanowane.Clear();
			
			
		foreach (Prel item in Master.instance.Preloadry) {
			item.gameObject.SetActive(false);
		}
		
		
			// Disabling this trigger object makes the teardown run once.
			gameObject.SetActive(false);
			LewelSpawn.instance.KasowanieMiasta = false;

			} else {
				
			CarControler.instance.StopMeta();
				
			}
		}
	}



}
