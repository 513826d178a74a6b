/*
 * Toggles and saves WylaczonySound on click, showing Zasklepka exactly while sound is off. Start
 * syncs Zasklepka to the stored value, so Org.instance must already exist.
 */
using UnityEngine;

public class btn_Sound : MonoBehaviour {
	public GameObject Zasklepka;
	// Use this for initialization
	void Start () {
		Zasklepka.SetActive(Org.instance.WylaczonySound);
	}
	
	void OnClick () {
		if(Org.instance.WylaczonySound==false)
		{
			Org.instance.WylaczonySound=true;
			Zasklepka.SetActive(true);
			Save.SaveBool("WylaczonySound",Org.instance.WylaczonySound);
		}
		else
		{
			Org.instance.WylaczonySound=false;
			Zasklepka.SetActive(false);
			Save.SaveBool("WylaczonySound",Org.instance.WylaczonySound);
		}
	}
}
