/*
 * Holds the scene's shop and ad/double-coin UI references and exposes them through a static
 * instance that Awake sets.
 */
using UnityEngine;

public class ReklMenuAndroid : MonoBehaviour 
{

	public static  ReklMenuAndroid instance;
	public Transform PanelSklep;
	public Transform PasekSklep;
	public Transform GrafikaStore;
	public GameObject BtnReklamy;
	public Transform BtnDuble;
	public Transform VDubleMam;
	void Awake(){
		instance=this;
		
	}
}
