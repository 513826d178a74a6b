/*
 * A layer 14 collider entering the trigger unlocks DrzwiWgore once, then deactivates this object.
 */
using UnityEngine;

public class key : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.layer == 14 && DrzwiWgore.instance.Odblokowane == false)
		{
			DrzwiWgore.instance.Odblokowane = true;
			this.gameObject.SetActive(false);
		}
	}
}
