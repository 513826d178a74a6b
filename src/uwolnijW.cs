/*
 * Frees the linked Wiezien once, when a layer-14 collider enters this trigger.
 */
using UnityEngine;


public class uwolnijW : MonoBehaviour {
public Wiezien skrWiez;

   void OnTriggerEnter2D(Collider2D other) {
      if (other.gameObject.layer == 14 && skrWiez.uwolniony == false) {
		  skrWiez.Uwolniony();
      }
   }
}
