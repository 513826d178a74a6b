/*
 * On click, closes WindSkr and then destroys this button's own GameObject.
 */
using UnityEngine;

public class btn_no_close : MonoBehaviour {

	public Window WindSkr;

	void Start(){

	}

	void OnClick(){
		WindSkr.Close();
		Destroy(gameObject);
	}
}
