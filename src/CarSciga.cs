/*
 * Keeps a spawned car stopped until its detector fires wykryto, then drives it at KierunekJAzdy
 * and hides the detector so it fires once, optionally enabling RotSk.
 */
using UnityEngine;

public class CarSciga : MonoBehaviour
{
	
	public wykyrwacz WykrSkr;
	
	public CarController2D CarSkr;
	public int KierunekJAzdy=1;
	
	
	public bool WlaczRot;
	public Rot RotSk;
	
	void OnSpawned(){
		CarSkr.vertical=0;
		WykrSkr.gameObject.SetActive(true);
	}
	
	void OnEnable(){

		WykrSkr.wykryto+=wykryto;
		
		if(WlaczRot){
				RotSk.enabled=false;
		}
}
	
	void OnDisable(){
		WykrSkr.wykryto-=wykryto;
		
	}
	
	void wykryto(){

		WykrSkr.gameObject.SetActive(false);
		CarSkr.vertical=KierunekJAzdy;
		
		if(WlaczRot){
				RotSk.enabled=true;
		}
		

	}
}
