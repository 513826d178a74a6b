/*
 * Each click adds 5000 coins when Money is set; otherwise it raises LewelAchieved by one and saves
 * it.
 */
using UnityEngine;

public class btnDebug : MonoBehaviour {
	public bool Money;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnClick () {
		if(Money)
			Org.instance.TotalCoins+=5000;
			else
			{
				Org.instance.LewelAchieved+=1;
				Save.SaveInt("LewelAchieved",Org.instance.LewelAchieved);
			}
	}
}
