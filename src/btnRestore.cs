using UnityEngine;

public class btnRestore : MonoBehaviour {

	// Use this for initialization
	void Start () {
		#if UNITY_IPHONE 
		 this.gameObject.SetActive(true);
        #else
        	 this.gameObject.SetActive(false);
        #endif
	
	}
	

	void OnClick () {
	
		
	}
}
