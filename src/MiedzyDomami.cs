/*
 * Fills the area around spawn markers with obstacles and enemies when Spamuj is called. A
 * coroutine walks the marker arrays in a fixed order: cars, UFOs, enemies, furniture, scigacz
 * cars, trucks. It waits one frame before each spawn and between groups, so the spawns are spread
 * over many frames. Each object spawned from pool "L" is added to HomeSkr.Zespamowane. Enemy
 * markers are handed to HomeSkr.SpamujWrogowTutaj instead.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class MiedzyDomami : MonoBehaviour {
    public Home HomeSkr;
    public Transform[] Cars;
    public Transform[] Ufos; 
    public Transform[] SpamerCar;
    public Transform[] SpamerUfo;
    public Transform[] WrogSpamer;
    public Transform[] SpamMebleM;
    public Transform[] SpamerScigacz;
    public Transform[] SpamerTruck;
	
	// Use this for initialization
	void Start () {
	
	}
	
       /// <summary>
       /// StartCoroutine needs this GameObject to be active, and two calls run two independent
       /// spawn passes over the same markers.
       /// </summary>
       public void Spamuj()
       {
           StartCoroutine(Spamowanie());
       }

       IEnumerator Spamowanie()
       {
           foreach (var item in SpamerCar)  //Spamer Car
           {
               // Each spawn has its own frame, so for example three car markers take three frames.
               yield return null;
               // Random.Range with ints excludes the upper bound, so any Cars element can be
               // picked. Cars must not be empty, because Range(0, 0) returns 0 and indexing then
               // throws.
               Transform NewObstacle = PoolManager.Pools["L"].Spawn(Cars[Random.Range(0, Cars.Length)], item.transform.position, Quaternion.identity);
               HomeSkr.Zespamowane.Add(NewObstacle);
           }

           yield return null;

           foreach (var item in SpamerUfo) //Spamer UFO
           {
               yield return null;
               // Below LewelAchieved 60, UFOs come from the local Ufos array. From 60 on, a coin
               // flip chooses between the two paths in LewelSpawn.instance.Ufos.
               if (Org.instance.LewelAchieved < 60)
               {
                   Transform NewObstacle = PoolManager.Pools["L"].Spawn(Ufos[Random.Range(0, Ufos.Length)], item.transform.position, Quaternion.identity);
                   HomeSkr.Zespamowane.Add(NewObstacle);
               }
               else
               {
                   if (ExtRandom<bool>.SplitChance())
                   {
                       // The prefab is loaded from Resources by path on every marker and then
                       // spawned through the pool.
                       Transform Ufotemp = Resources.Load(LewelSpawn.instance.Ufos[0], typeof(Transform)) as Transform;
                       Transform NewObstacle = PoolManager.Pools["L"].Spawn(Ufotemp, item.transform.position, Quaternion.identity);
                       HomeSkr.Zespamowane.Add(NewObstacle);
                   }
                   else
                   {
                       Transform Ufotemp = Resources.Load(LewelSpawn.instance.Ufos[1], typeof(Transform)) as Transform;
                       Transform NewObstacle = PoolManager.Pools["L"].Spawn(Ufotemp, item.transform.position, Quaternion.identity);
                       HomeSkr.Zespamowane.Add(NewObstacle);
                   }


               }
           }

           yield return null;

           foreach (var item in WrogSpamer)  //WrogSpamer
           {
               yield return null;

               // Enemies are not added to Zespamowane here; that call receives only the marker
               // position and fixed arguments.
               HomeSkr.SpamujWrogowTutaj(item.position, 0.5f, 0, false);

           }

           yield return null;
         
           foreach (var item in SpamMebleM)  //Miasto
           {
               yield return null;
               Transform NewObstacle = PoolManager.Pools["L"].Spawn(LewelSpawn.instance.MebleMiasto[Random.Range(0, LewelSpawn.instance.MebleMiasto.Length)], item.transform.position, Quaternion.identity);
               HomeSkr.Zespamowane.Add(NewObstacle);
           }

           yield return null;

           foreach (var item in SpamerScigacz)  //SpamerScigacz
           {
               yield return null;

               // The fixed range 0–3 means CarScigacze needs at least four entries, whatever its
               // length.
               Transform NewObstacle = PoolManager.Pools["L"].Spawn(LewelSpawn.instance.CarScigacze[Random.Range(0, 4)], item.transform.position, Quaternion.identity);
               HomeSkr.Zespamowane.Add(NewObstacle);

           }

           yield return null;

           foreach (var item in SpamerTruck) 
           {
               yield return null;

               Transform NewObstacle = PoolManager.Pools["L"].Spawn(LewelSpawn.instance.Truck[Random.Range(0, LewelSpawn.instance.Truck.Length)], item.transform.position, Quaternion.identity);
               HomeSkr.Zespamowane.Add(NewObstacle);

           }


           

       }
}
