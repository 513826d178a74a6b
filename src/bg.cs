/*
 * Colors the background sprites of a spawned level piece. A base color is picked at random from
 * the set chosen by LewelAchieved, or from MeksykKolory when Mexyk is set. Lighter and darker
 * versions of that color are applied to the other sprites. Sprajty is filled in Awake from every
 * child tk2dSprite.
 */
using UnityEngine;

public class bg : MonoBehaviour {

	//tablice sprajtów tła
	public tk2dSprite[] Sprajty;

	//zestaw z którego mam wylosować kolory
	public int ZestawKol;

	//czy to poziom meksykański??
	public bool Mexyk;

	void Awake(){
		//ustawiam liczbe sprajtów
		Sprajty = transform.GetComponentsInChildren<tk2dSprite>();
	}

	void  Start (){
		
	}

	void OnSpawned(){

		// The level is taken modulo 8, so level 11 uses set 3 and the color sets repeat every
		// eight levels.
		int TempSpr = 0;
		//wybieram zestaw koloroów
		ZestawKol = Org.instance.LewelAchieved % 8;
		
		//wybieram kólka koloru

		int los = 0;

		// KolB1 is each channel times 1.2 and KolB2 is each channel times 0.3, with alpha
		// unchanged. For example, red 0.5 becomes 0.6 and 0.15.
		Color KolB1 = new Color(0,0,0,0);
		Color KolB2 = new Color(0,0,0,0);

		if(!Mexyk){
			los = Random.Range(0, Master.instance.ZestawColorow[ZestawKol].Length);

			KolB1 = new Color( Master.instance.ZestawColorow[ZestawKol][los].r + Master.instance.ZestawColorow[ZestawKol][los].r/5, Master.instance.ZestawColorow[ZestawKol][los].g + Master.instance.ZestawColorow[ZestawKol][los].g/5,  Master.instance.ZestawColorow[ZestawKol][los].b + Master.instance.ZestawColorow[ZestawKol][los].b/5,  Master.instance.ZestawColorow[ZestawKol][los].a);

			KolB2 = new Color( Master.instance.ZestawColorow[ZestawKol][los].r - Master.instance.ZestawColorow[ZestawKol][los].r*0.7f, Master.instance.ZestawColorow[ZestawKol][los].g - Master.instance.ZestawColorow[ZestawKol][los].g*0.7f,  Master.instance.ZestawColorow[ZestawKol][los].b - Master.instance.ZestawColorow[ZestawKol][los].b*0.7f,  Master.instance.ZestawColorow[ZestawKol][los].a);
		}
		else{
			los = Random.Range(0, Master.instance.MeksykKolory.Length);
			
			KolB1 = new Color( Master.instance.MeksykKolory[los].r + Master.instance.MeksykKolory[los].r/5, Master.instance.MeksykKolory[los].g + Master.instance.MeksykKolory[los].g/5,  Master.instance.MeksykKolory[los].b + Master.instance.MeksykKolory[los].b/5,  Master.instance.MeksykKolory[los].a);
			
			KolB2 = new Color( Master.instance.MeksykKolory[los].r - Master.instance.MeksykKolory[los].r*0.7f, Master.instance.MeksykKolory[los].g - Master.instance.MeksykKolory[los].g*0.7f,  Master.instance.MeksykKolory[los].b - Master.instance.MeksykKolory[los].b*0.7f,  Master.instance.MeksykKolory[los].a);
		}
		

		foreach(tk2dSprite spr in Sprajty){
			
			// The first sprite returned by GetComponentsInChildren gets the base color. Sprites
			// named "b" get the dark version and all others get the light one.
			if(TempSpr == 0){
				if(!Mexyk)
					spr.color = Master.instance.ZestawColorow[ZestawKol][los];
				else
					spr.color = Master.instance.MeksykKolory[los];
			}
			else{
				if(spr.name != "b")
					spr.color = KolB1;
				else
					spr.color = KolB2;
			}
			
			
			TempSpr += 1;
		}
		
	}
}
