/*
 * On Start and on click, sets Revive.instance.Time to 30 if a Revive exists; a click then also
 * calls Master.instance.ZamknijOkna.
 */
using UnityEngine;

public class BtnClosZaMKasy : MonoBehaviour {
	public static BtnClosZaMKasy instance;
	
	// Use this for initialization
	void Start () {
		instance=this;
	
		if(Revive.instance!=null)
		{
			Revive.instance.Time=30;
		}
	}
	
	public void OnClick () {
	
	
		if(Revive.instance!=null)
		{
			Revive.instance.Time=30;
		}
		
		Master.instance.ZamknijOkna();	}
}
