/*
 * On click, passes PowerUpy[Wybrany] to Master.PowerUp, so Wybrany must be a valid index.
 */
using UnityEngine;

public class btnPowerUpowy : MonoBehaviour {
	public string[] PowerUpy;
    public int Wybrany;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnClick () {
	
	
		Master.instance.PowerUp(PowerUpy[Wybrany]);
	}
}
