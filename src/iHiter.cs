/*
 * Shatters objects entering this trigger on layer 17 or 23 when SkrItems.OldVel exceeds 30 divided
 * by SkrItems.Masa, so heavier items need less speed: Masa 2 gives a threshold of 15. The object
 * is deactivated, Master spawns at its position and one of three sounds plays.
 */
using UnityEngine;

public class iHiter : MonoBehaviour
{
	public Items SkrItems;
	void Start ()
	{

	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if (other != null) {
			if (other.gameObject.layer == 17) {
				if (SkrItems.OldVel > 30 / SkrItems.Masa) {
					other.gameObject.SetActive (false);
					Master.instance.SpamujSkr (other.transform.position);
					AudioManager.instance.AudioRandom (Master.instance.Audio_Odlamki [0], Master.instance.Audio_Odlamki [1], Master.instance.Audio_Odlamki [2], 1, 1f);
				}
			} else if (other.gameObject.layer == 23) {
					if (SkrItems.OldVel > 30 / SkrItems.Masa) {
						other.gameObject.SetActive (false);
						Master.instance.SpamujSkr (other.transform.position);
						AudioManager.instance.AudioRandom (Master.instance.Audio_Odlamki [0], Master.instance.Audio_Odlamki [1], Master.instance.Audio_Odlamki [2], 1, 1f);
					}
				}
		}
	}
}
