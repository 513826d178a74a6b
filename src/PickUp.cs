/*
 * When a layer 14 body touches it, it adds its ammo through Master, lowers the base's bonus count
 * by one and hides itself.
 */
using UnityEngine;

public class PickUp : MonoBehaviour {

	public int id;
	public int ilosc;

	void OnCollisionEnter2D(Collision2D other){
		if(other!=null && other.gameObject.layer==14){
			// With no weapon owned, pickup id 1 also grants weapon 1 once and sets its ammo to 3.
			if(id==1 && Master.instance.NieMamZadnejBronii){
				if(!Master.instance.DajBronTymczasem){
					Master.instance.DajBronTymczasem=true;
					Master.instance.DostepneBronie.Add(1);
				}
				Master.instance.Ammo[1]=3;
			}
			AudioManager.instance.Audio3S(Master.instance.Audio_GunReload,1,1);
			Baza.instance.iloscZespBonusow-=1;
			Master.instance.AmmoAdd(id, ilosc);
			gameObject.SetActive(false);
		}
	}
}
