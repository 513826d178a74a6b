/*
 * Keeps an enemy in Master.instance.EnemyList while it is visible to a camera. Each trigger hit
 * from a layer-8 object deactivates that object and costs one life. At zero life the enemy leaves
 * the list, gets an upward push and turns its collider into a trigger. Awake records the parent's
 * local pose, and OnSpawned restores it when the enemy is reused from a pool.
 */
using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;

public class myEnemy : MonoBehaviour {

	public int life = 4;
	public Transform rodzic;
	private Vector3 StartPoz;
	private Quaternion StartRot;
	public Rigidbody2D Rig;
	private bool zeSpamowany = false;




	void Awake()
	{
		rodzic = transform.parent;
		StartPoz=rodzic.localPosition;
        StartRot = rodzic.localRotation;

	}

	void OnSpawned () 
	{

        // The first spawn skips the reset, since the pose and physics are still as set up.
        if (zeSpamowany)
        {
			rodzic.localPosition=StartPoz;
            rodzic.localRotation = StartRot;
			Rig.velocity = Vector2.zero;
			GetComponent<Collider2D>().isTrigger=false;
			// Reused enemies get 1 life, while the inspector value of 4 applies on the first spawn.
			life = 1;

        }
        zeSpamowany = true;

	}
	
	void Update () {

	}

	public void Dostalem()
	{

	}

	void OnBecameVisible()
	{
		Master.instance.EnemyList.Add (this.transform);
		
	}

	void OnBecameInvisible()
	{
		Master.instance.EnemyList.Remove (this.transform);

	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.layer==8)
		{

			other.gameObject.SetActive(false);
			life = life-1;
			if (life<=0)
			{
			    // The isTrigger flag works as a once-only guard: further hits at zero life do not
			    // push the enemy again.
			    if (GetComponent<Collider2D>().isTrigger==false)
				{
					Master.instance.EnemyList.Remove (this.transform);
					// The Vector3 converts to a Vector2 force of (0, 1499).
					Rig.AddForce(new Vector3(0,1499));
					GetComponent<Collider2D>().isTrigger=true;
				}

			}

		}



	}

}
