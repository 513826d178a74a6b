/*
 * Pooled projectile. OnSpawned sets a 4-second despawn and picks visuals, speed and damage from
 * LewelSpawn.RodzajAmmo. Update drives the Rigidbody along the local x axis each frame. Trigger
 * entries then take life from Master, shatter layer 23/17 objects for ammo types 1 and 2, or end
 * the bullet on layer 24.
 */
using UnityEngine;
using PathologicalGames;
using UnityEngine.Advertisements;
public class KulaEn : MonoBehaviour {

	public Rigidbody2D Rig;
	public float speed;

	/// <summary>
	/// Set on a counted hit so that later trigger entries do nothing more. It is reset in OnSpawned
	/// because pooled instances are reused.
	/// </summary>
	public bool killed = false;
	
	public GameObject[] Naboje;
	public int myRodzajAmmo;
	public float SilaRazenia=0.5f;
	public float sila=2f;
	private Transform trans;
    public AudioClip Ricoshet;

    void Awake()
    {
        trans = transform;

    }
	void OnSpawned()
	{
		// The timed despawn caps the bullet's lifetime at 4 seconds if it hits nothing.
		PoolManager.Pools["P"].Despawn(trans,4f);  
		killed=false;
	
			// Values 0 to 2 select the matching Naboje child. Any other value leaves speed, damage
			// and visuals as they were before, since there is no default case.
			switch (LewelSpawn.instance.RodzajAmmo)
			{
				case 0:
					Naboje[0].SetActive(true);
					Naboje[2].SetActive(false);
					Naboje[1].SetActive(false);
				// Speed is negative, so Update moves the bullet toward its local -x direction.
				speed = -10f;
				    myRodzajAmmo = 0;
				SilaRazenia=0.25f;
				sila=2f;
					break;
				case 1:
					Naboje[0].SetActive(false);
					Naboje[2].SetActive(false);
					Naboje[1].SetActive(true);
				speed = -15f;
				    myRodzajAmmo = 1;
				SilaRazenia=1f;
				sila=10f;
					break;
				case 2:
					Naboje[0].SetActive(false);
					Naboje[1].SetActive(false);
					Naboje[2].SetActive(true);
				speed = -15f;
				    myRodzajAmmo = 2;
				SilaRazenia=1f;
				sila=10f;
					break;

			}
	}

	void Update(){
		Vector3 forward = trans.TransformDirection(new Vector3(1, 0, 0));
	
		// TransformDirection(1,0,0) gives the local x axis in world space. Multiplied by speed
		// -10, the velocity is 10 units per second pointing along local -x.
		Rig.velocity = new Vector2(forward.x, forward.y) * speed;
	}


	void OnTriggerEnter2D(Collider2D other)
	{
		if (gameObject.activeSelf)
		{
			// Takes SilaRazenia from Master.Life: 0.25 for type 0 and 1 for types 1 and 2.
			if (other != null && other.gameObject.layer == 14 && !killed)
			{
				killed = true;
				PoolManager.Pools ["P"].Despawn (transform);
				Master.instance.Life -= SilaRazenia;

			    // Type 2 also spawns PartikleBomba and plays Audio_Explo at the hit point.
			    if (myRodzajAmmo == 2)
			    {
			        PoolManager.Pools["P"].Spawn(Master.instance.PartikleBomba, trans.position, Quaternion.identity);
			        AudioManager.instance.Audio1S(Master.instance.Audio_Explo, UnityEngine.Random.Range(0.57f, 1.67f));
			    }

			}
			else if (other != null && (other.gameObject.layer == 23 || other.gameObject.layer == 17))
			{
				
				if (!killed)
				{
				    // Only types 1 and 2 shatter the object. Type 0 is despawned with the ricochet
				    // sound and leaves both the object and killed unchanged.
				    if (myRodzajAmmo == 1 || myRodzajAmmo == 2)
				    {
				        Master.instance.SpamujSkr(other.transform.position);
				        other.gameObject.SetActive(false);
				        AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1],
				            Master.instance.Audio_Odlamki[2], 1, 1f);
                        killed = true;
				    }
					PoolManager.Pools["P"].Despawn(transform);
                    AudioManager.instance.Audio1S(Ricoshet, UnityEngine.Random.Range(0.57f, 1.67f));
                   
				   
				}
			}
            else if (other != null && ( other.gameObject.layer == 24 ))
            {
                // Layer 24 ends the bullet without checking or setting killed.
                PoolManager.Pools["P"].Despawn(transform);

                AudioManager.instance.Audio1S(Ricoshet, UnityEngine.Random.Range(0.57f, 1.67f));
            }
		}
	}
}
