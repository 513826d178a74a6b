/*
 * Holds persisted store and progress state: item arrays, achievement flags, and counters whose
 * setters unlock achievements through LewelSpawn once a threshold is reached. Awake loads
 * everything and migrates older saves. It grants premium once, widens the achievement array to 40,
 * then assigns each counter through its setter. A null upgrades array marks a first run and gets
 * fresh 40-slot arrays. In level 1, Start picks the player's car and schedules a one-time
 * tutorial, and in every level it consumes single-use items and saves their cleared flags.
 */
using UnityEngine;
using System.Collections;
using Prime31;

public class StoreManager : MonoBehaviour {
	
	/// <summary>
	/// JesliPierwszyRaz makes each item array 40 long. The checks below read EquipItems up to index
	/// 17 and UpgrateItems up to index 10.
	/// </summary>
	public int[] UpgrateItems;
	public bool[] UnlockablesItems;
	public bool[] SingleUseIrems;
	public int[] EquipItems;
	public int[] DetalicznyItems;
	public static StoreManager instance;
	/// <summary>
	/// These are achievement flags by index. Each setter tests its own entry, so an unlocked
	/// achievement is not reported again, and tests for null first.
	/// </summary>
	public bool[] AchivZdobyte;

	public bool IosPremium;
	public bool SprawdzamCzyGraJuzByla;
	public bool Tut1; // jesli już był tutorial
	public bool Tut2; // jesli już był tutorzant
	
	/// <summary>
	/// These are the backing fields of the counter properties, and writing them directly skips the
	/// achievement checks.
	/// </summary>
	public int IlZabWrogowTemp;
	public int IleUratowLadiesTemp;
	public int SmashedCarsTemp;
	public int TNTbarrelsTemp;
	public int AreStrikeCountTemp;
	public int NitroCountTemp;
	public int PrivateJetTemp;
	public int DUALKillTemp;
	public int GRENADEExpTemp;
	public int PINATAtemp;
	public int DONATStemp;
	public int FaraonGoldTemp;
	public int BARRELS;
	public int PokonGorrilT, DOOMSDAYT, LAWNMOWERST, HARVESTTIMET, EPICFLIGHTT, YOUARETHEKINGT, ROADWORKT, PHARAOH_REVENGET;

		public int IlZabWrogow { 
	   get {return IlZabWrogowTemp;}
	   set {
		IlZabWrogowTemp = value;
		// Achievement 0 fires only when the count equals exactly 2, so a jump past 2 skips it.
		if(AchivZdobyte != null && AchivZdobyte[0] == false && value == 2 ){LewelSpawn.instance.ZdobytyAchivment(0);}	
		// Achievement 3 uses >=, so any count of 150 or more unlocks it, including a loaded one.
		if(AchivZdobyte != null && value >= 150 && AchivZdobyte[3] == false){LewelSpawn.instance.ZdobytyAchivment(3);}
		}
	}
	public int IleUratowLadies { 
	   get {return IleUratowLadiesTemp;}
	   set {
		IleUratowLadiesTemp = value;
		if(AchivZdobyte != null && AchivZdobyte[5] == false){ if(IleUratowLadiesTemp >= 20){LewelSpawn.instance.ZdobytyAchivment(5);}}
		   }
 	}
	public int SmashedCars { 
	   get {return SmashedCarsTemp;}
	   set {
		SmashedCarsTemp = value;		
		if(AchivZdobyte != null && AchivZdobyte[7] == false && value >= 25){LewelSpawn.instance.ZdobytyAchivment(7);}
		   }
 	}
	public int TNTbarrels { 
	   get {return TNTbarrelsTemp;}
	   set {
		TNTbarrelsTemp = value;
		if(AchivZdobyte != null && AchivZdobyte[10] == false && value >= 200){LewelSpawn.instance.ZdobytyAchivment(10);}
		   }
 	}
	public int AreStrikeCount { 
	   get {return AreStrikeCountTemp;}
	   set {
		AreStrikeCountTemp = value;
		if(AchivZdobyte != null && AchivZdobyte[12] == false && value >= 5){LewelSpawn.instance.ZdobytyAchivment(12);}
		   }
 	}
	 
	public int NitroCount { 
	   get {return NitroCountTemp;}
	   set {
		NitroCountTemp = value;
		if(AchivZdobyte != null && AchivZdobyte[13] == false && value >= 3){LewelSpawn.instance.ZdobytyAchivment(13);}
		   }
 	}
	
	public int PrivateJet { 
	   get {return PrivateJetTemp;}
	   set {
		PrivateJetTemp = value;
		// The test is strictly greater, so PrivateJet must reach 26 to unlock achievement 15.
		if(AchivZdobyte != null && PrivateJetTemp>25 && AchivZdobyte[15] == false)
		{LewelSpawn.instance.ZdobytyAchivment(15);}}}
   
	public int DUALKill {
	 get {return DUALKillTemp;}
	  	set {
		  DUALKillTemp = value;
		  if(AchivZdobyte != null && DUALKillTemp > 150 && AchivZdobyte[17] == false)
		  {LewelSpawn.instance.ZdobytyAchivment(17);}
		  }}
	
	public int GRENADEExp {
	 get {return GRENADEExpTemp;}
	  	set {
		  GRENADEExpTemp = value;
		  if(AchivZdobyte != null && GRENADEExpTemp > 100 && AchivZdobyte[18] == false)
		  {LewelSpawn.instance.ZdobytyAchivment(18);}
		  }}
   
	public int PINATA {
	 get {return PINATAtemp;}
	  	set {
		  PINATAtemp = value;
		  if(AchivZdobyte != null && PINATAtemp > 25 && AchivZdobyte[20] == false)
		  {LewelSpawn.instance.ZdobytyAchivment(20);}
		  }}  
	
	public int DONATS {
	 get {return DONATStemp;}
	  	set {
		  DONATStemp = value;
		  if(AchivZdobyte != null && DONATStemp > 30 && AchivZdobyte[21] == false)
		  {LewelSpawn.instance.ZdobytyAchivment(21);}
		  }}  
	 
	public int FaraonGold {
	 get {return FaraonGoldTemp;}
	  	set {
		  FaraonGoldTemp = value;
		  if(AchivZdobyte != null && FaraonGoldTemp > 25000 && AchivZdobyte[23] == false)
		  {LewelSpawn.instance.ZdobytyAchivment(23);}
		  }}	
	 
	public int PokonGorril {
	 get {return PokonGorrilT;}
	  	set {
		  PokonGorrilT = value;
		  // Like IlZabWrogow this tests equality, so only the exact value 2 unlocks achievement
		  // 25.
		  if(AchivZdobyte != null &&  PokonGorrilT == 2 && AchivZdobyte[25] == false)
		  {LewelSpawn.instance.ZdobytyAchivment(25);}
		  }}
	
	public int DOOMSDAY {
	 get {return DOOMSDAYT;}
	  	set {
		  DOOMSDAYT = value;
		  if(AchivZdobyte != null  && DOOMSDAY >= 5 && AchivZdobyte[27] == false)
		  {LewelSpawn.instance.ZdobytyAchivment(27);}
		  }}
	 
	public int LAWNMOWERS {
	 get {return LAWNMOWERST;}
	  	set {
		  LAWNMOWERST = value;
		  if(AchivZdobyte != null  && LAWNMOWERST >= 10 && AchivZdobyte[28] == false)
		  {LewelSpawn.instance.ZdobytyAchivment(28);}
		  }}
	 public int HARVESTTIME {
	 get {return HARVESTTIMET;}
	  	set {
		  HARVESTTIMET = value;
		  if(AchivZdobyte != null  && HARVESTTIMET >= 12 && AchivZdobyte[29] == false)
		  {LewelSpawn.instance.ZdobytyAchivment(29);}
		  }}
	 public int EPICFLIGHT {
	 get {return EPICFLIGHTT;}
	  	set {
		  EPICFLIGHTT = value;
		  if(AchivZdobyte != null  && EPICFLIGHTT >= 100 && AchivZdobyte[30] == false)
		  {LewelSpawn.instance.ZdobytyAchivment(30);}
		  }}
	 public int YOUARETHEKING {
	 get {return YOUARETHEKINGT;}
	  	set {
		  YOUARETHEKINGT = value;
		  if(AchivZdobyte != null  && YOUARETHEKINGT >= 500 && AchivZdobyte[32] == false)
		  {LewelSpawn.instance.ZdobytyAchivment(32);}
		  }}
	 public int ROADWORK {
	 get {return ROADWORKT;}
	  	set {
		  ROADWORKT = value;
		  if(AchivZdobyte != null  && ROADWORKT >= 20 && AchivZdobyte[33] == false)
		  {LewelSpawn.instance.ZdobytyAchivment(33);}
		  }}
	 public int PHARAOH_REVENGE {
	 get {return PHARAOH_REVENGET;}
	  	set {
		  PHARAOH_REVENGET = value;
		  if(AchivZdobyte != null  && PHARAOH_REVENGET >= 3 && AchivZdobyte[34] == false)
		  {LewelSpawn.instance.ZdobytyAchivment(34);}
		  }}
	
	// --------------------------------------------
	
	void Awake() {
	Tut1 = Load.LoadBool("Tut1");
	Tut2 = Load.LoadBool("Tut2");
	IosPremium =  Load.LoadBool("IosPremium");
	SprawdzamCzyGraJuzByla = Load.LoadBool("SprawdzamCzyGraJuzByla");

	// A save that finished tutorial 1 but never ran this check is granted premium once. Setting
	// SprawdzamCzyGraJuzByla makes both branches skip on later starts.
	if(Tut1 == true && IosPremium == false && SprawdzamCzyGraJuzByla == false){ IosPremium = true;
	Save.SaveBool("IosPremium", true); Save.SaveBool("SprawdzamCzyGraJuzByla", true);}
	
		// A fresh save only records that the check ran and leaves premium off.
		if(Tut1 == false && IosPremium == false && SprawdzamCzyGraJuzByla == false){
		Save.SaveBool("IosPremium", false);
		Save.SaveBool("SprawdzamCzyGraJuzByla", true);}
		
	UpgrateItems = Load.LoadIntArray ("UpgrateItems");
	UnlockablesItems = Load.LoadBoolArray("UnlockablesItems");
	SingleUseIrems = Load.LoadBoolArray("SingleUseIrems");
	EquipItems = Load.LoadIntArray ("EquipItems");
	DetalicznyItems = Load.LoadIntArray("DetalicznyItems");
		// Retail counts default to 40 zeros when absent, since JesliPierwszyRaz does not create
		// this array.
		if(DetalicznyItems == null){
			DetalicznyItems = new int[40];
		}
		
	AchivZdobyte = Load.LoadBoolArray("AchivZdobyte");
		// Shorter arrays are widened to 40 and saved back. With 25 stored flags, entries 0-24 are
		// copied and 25-39 start false, so the setters indexing up to 34 stay in range.
		if(AchivZdobyte != null && AchivZdobyte.Length < 30){
			bool[] ZdobyteTemp = AchivZdobyte; 
			AchivZdobyte = new bool[40];
			for(int iks = 0; iks < ZdobyteTemp.Length; iks++){
				AchivZdobyte[iks] = ZdobyteTemp [iks];
			}
			Save.SaveBoolArray("AchivZdobyte", AchivZdobyte);
		}
	
	// Counters are assigned through the setters after AchivZdobyte is loaded. A stored count
	// already past a threshold unlocks here: SmashedCars of 30 with flag 7 still false unlocks
	// achievement 7.
	IlZabWrogow = Load.LoadInt("IlZabWrogow");
	IleUratowLadies = Load.LoadInt("IleUratowLadies");
	SmashedCars = Load.LoadInt("SmashedCars");
	TNTbarrels = Load.LoadInt("TNTbarrels");
	AreStrikeCount = Load.LoadInt("AreStrikeCount");
	NitroCount = Load.LoadInt("NitroCount");
	PrivateJet = Load.LoadInt("PrivateJet");
	DUALKill = Load.LoadInt("DUALKill");
	GRENADEExp = Load.LoadInt("GRENADEExp");
	PINATA = Load.LoadInt("PINATA");
	DONATS = Load.LoadInt("DONATS");
	FaraonGold = Load.LoadInt("FaraonGold");
	LAWNMOWERS = Load.LoadInt("LAWNMOWERS");
	HARVESTTIME = Load.LoadInt("HARVESTTIME");
		// A save from before the achievements lacks their array: the counters above skip it, and the
		// run gets a blank one to unlock into.
		if(AchivZdobyte == null){
			AchivZdobyte = new bool[40];
		}
	
		// With no stored upgrades array, JesliPierwszyRaz replaces every store array, including
		// the achievement array loaded above.
		if(UpgrateItems == null) {
		JesliPierwszyRaz();
		}


instance = this;
	}
	
	void Start () {
		if(Application.loadedLevel == 1){
			WlaczEquipItems();
		StartCoroutine(Tutorial());			
	}  
		// This runs in every level: items are applied only in level 1, but the single-use flags
		// are always saved.
		WlaczSingleUseItems ();	

	}
	
	/// <summary>
	/// Creates empty 40-slot arrays, grants the starting items and saves them. The next Awake then
	/// finds UpgrateItems non-null and skips this.
	/// </summary>
	public void JesliPierwszyRaz () {
		UpgrateItems = new int[40];
		UnlockablesItems = new bool[40];
		SingleUseIrems = new bool[40];
		EquipItems = new int[40];
		AchivZdobyte = new bool[40];

		WlaczToCoJuzMam ();
		
		Save.SaveIntArray("UpgrateItems", UpgrateItems);
		Save.SaveBoolArray("UnlockablesItems", UnlockablesItems);
		Save.SaveBoolArray("SingleUseIrems", SingleUseIrems);
		Save.SaveIntArray("EquipItems", EquipItems);
		Save.SaveBoolArray("AchivZdobyte", AchivZdobyte);
		}


private void WlaczToCoJuzMam () {
		
		// Slot 10 set to 2 makes WlaczEquipItems choose car 0 on a new save.
		EquipItems[0] = 2; EquipItems[10] = 2; 
	}

	public void WlaczEquipItems () {

 		// The first of slots 10-17 holding 2 wins. Slot 14 maps to car 5, because car 4 is only
 		// assigned by the single-use item below.
 		if(EquipItems[10] == 2 ) { LewelSpawn.instance.WybranyCarPlayer = 0;}
		else if (EquipItems[11] == 2 ) { LewelSpawn.instance.WybranyCarPlayer = 1;}
		else if (EquipItems[12] == 2 ) { LewelSpawn.instance.WybranyCarPlayer = 2;}
		else if (EquipItems[13] == 2 ) { LewelSpawn.instance.WybranyCarPlayer = 3;}
		else if (EquipItems[14] == 2 ) { LewelSpawn.instance.WybranyCarPlayer = 5;}
		else if (EquipItems[15] == 2 && SingleUseIrems[4] == false) { LewelSpawn.instance.WybranyCarPlayer = 6;
			// Slot 15 is chosen only when single-use item 4 is not pending, and then adds 20 of
			// item 1 to HolderUtitles.
			for(int iks = 0; iks < 20; iks++){HolderUtitles.instance.Dodaj(1);}								
			}
			else if (EquipItems[16] == 2 ) { LewelSpawn.instance.WybranyCarPlayer = 7;}
			else if (EquipItems[17] == 2 ) { LewelSpawn.instance.WybranyCarPlayer = 8;}

		// Single-use item 4 overrides any car picked above with car 4. It also bumps PrivateJet,
		// which can unlock achievement 15, and saves the count.
		if(SingleUseIrems[4] == true) { 
			LewelSpawn.instance.WybranyCarPlayer = 4;
			PrivateJet += 1;
			Save.SaveInt("PrivateJet", PrivateJet);
			}
		
		// ACHIVE
		if(EquipItems[10] >= 1 && EquipItems[11] >= 1 && EquipItems[12] >= 1 && EquipItems[13] >= 1 && 		EquipItems[14] >= 1 && EquipItems[15] >= 1 && EquipItems[16] >= 1 && EquipItems[17] >= 1 &&AchivZdobyte != null  && AchivZdobyte[16] == false)
			{LewelSpawn.instance.ZdobytyAchivment(16);}
		// Achievement 26 needs upgrades 0-4 and 7-10 each above zero.
		if(UpgrateItems[0] > 0 && UpgrateItems[1] > 0 && UpgrateItems[2] > 0 && UpgrateItems[3] > 0 && 		UpgrateItems[4] > 0 && UpgrateItems[7] > 0 && UpgrateItems[8] > 0 && UpgrateItems[9] > 0 && UpgrateItems[10] > 0 && AchivZdobyte != null && AchivZdobyte[26] == false)
			{LewelSpawn.instance.ZdobytyAchivment(26);}
		if(UpgrateItems[10] >= 6 && AchivZdobyte != null && AchivZdobyte[31] == false)
			{LewelSpawn.instance.ZdobytyAchivment(31);}
		
	}
	
	void WlaczSingleUseItems (){
		if(Application.loadedLevel == 1){
		// NITRO
		if(SingleUseIrems[1] == true) 	{NitroCount += 1; Master.instance.Nitro = Master.instance.NitroAmount;
		SingleUseIrems[1] = false;} else {Master.instance.UtitlesSide[0].SetActive(false);}

		// IF BAZA // jezljei kupiłem w sklepie i jstem w bazie mechanika
		if(Application.loadedLevel == 1){
		// Each bought retail item 0 adds one HolderUtit_Baza entry, so a count of 3 calls Dodaj
		// three times. The count itself is not cleared.
		if(DetalicznyItems[0] > 0) {
			for(int iks = 0; iks < DetalicznyItems[0]; iks++){
			HolderUtit_Baza.instance.Dodaj(0);
			}
		}
			// Single-use item 2 adds one HolderUtitles entry and is cleared, so it lasts one
			// level.
			if(SingleUseIrems[2] == true) 	{
				HolderUtitles.instance.Dodaj(0);
				SingleUseIrems[2] = false;}			
		}
		}
		// This save sits outside the level check, so the cleared flags persist and consumed items
		// do not return.
		Save.SaveBoolArray("SingleUseIrems", SingleUseIrems);
		
	}
	IEnumerator Tutorial () {
		// After two seconds, tutorial 1 shows on the first play only. Tut1 is saved before the
		// other windows close and the tutorial opens.
		yield return new WaitForSeconds(2f);
		if(Tut1 == false) {Tut1 = true;Save.SaveBool("Tut1",Tut1);
		Master.instance.ZamknijOkna();
		Master.instance.PokazTut1 ();	
		}
	}
	void PokazTut1 () {
		
	}
	
	
}
