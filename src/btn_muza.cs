/*
 * Toggles Org.instance.WylMuze on click, shows Zasklepka while the flag is true and saves the flag
 * under "WylMuze". Start makes Zasklepka match the stored value.
 */
using UnityEngine;

public class btn_muza : MonoBehaviour {

	public GameObject Zasklepka;

	void Start(){
		//ważne, zaraz na samiutkim początku
		Zasklepka.SetActive(Org.instance.WylMuze);
	}


	void OnClick(){
		if(!Org.instance.WylMuze){
			Org.instance.WylMuze = true;
			Zasklepka.SetActive(true);
			Save.SaveBool("WylMuze", Org.instance.WylMuze);
		}
		else{
			Org.instance.WylMuze = false;
			Zasklepka.SetActive(false);
			Save.SaveBool("WylMuze", Org.instance.WylMuze);
		}


	}


}
