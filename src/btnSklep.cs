/*
 * Each time it is enabled, writes a fixed price label for the three known product names; on click
 * it buys Nazwa through Reklamy when an instance exists.
 */
using UnityEngine;

public class btnSklep : MonoBehaviour {
	public string Nazwa;
	public string IOS_Nazwa;

	public UILabel CenaText;
	// Use this for initialization
	void Start () {
	
	}


	void OnEnable() {
		if(CenaText!=null)
		{
			if(Nazwa.Equals("small_coin_pack"))
			{
			CenaText.text="12.00买";
			}
			
			if(Nazwa.Equals("large_coin_pack"))
			{
			CenaText.text="30.00买";
			}
			
			if(Nazwa.Equals("mega_coin_pack"))
			{
			CenaText.text="120.00买";
			}
		}
				// The same prices also go to a KupL child found through Reklamy.FindGameObject, if
				// present. Any other name leaves both labels unchanged.
				GameObject obj=	Reklamy.FindGameObject(this.gameObject,"KupL");
				if(obj!=null)
				{
					UILabel cenaTextObj=obj.GetComponent<UILabel>();
					if(Nazwa.Equals("small_coin_pack"))
					{
						cenaTextObj.text="12.00买";
					}
					
					if(Nazwa.Equals("large_coin_pack"))
					{
						cenaTextObj.text="30.00买";
					}
					
					if(Nazwa.Equals("mega_coin_pack"))
					{
						cenaTextObj.text="120.00买";
					}
				}
	}
	

	void OnClick () {
		if(Reklamy.instance!=null)
		{
			Reklamy.instance.Kup(Nazwa);
			
		}
	}
}
