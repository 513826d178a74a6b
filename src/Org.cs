/*
 * Serves as the scene controller for this game: Awake reads saved coins, level, records, the
 * coin-doubler flag, audio flags and the language index through Load, and swaps texture atlases
 * depending on whether the menu scene (build index 0) or a game scene is loaded. Language choice
 * goes through SetupLenguage. It picks one of three UIFont objects, loads that font's atlas
 * texture from Resources and unloads the others. It then fills the shared Teksty string array from
 * one of seven tables and raises the static FontCheck event so listeners can refresh. The instance
 * field exposes the live object to other scripts. Scene transitions slide Zaslonki[1] and
 * Zaslonki[2] with two GoKit tweens kept in tween_1 and tween_2, while Zaslonki[0] is switched on
 * and off around them, and VKupioneE runs a separate pop-up animation on VObj.
 */
using UnityEngine;
using System.Collections;
using System;

public class Org : MonoBehaviour
{
    public bool Free;
	
    /// <summary>
    /// Read from the "TotalCoins" key in Awake and set to 0 in memory by DataDelate; nothing in
    /// this class writes it back through Save, so persisting a changed total is left to the callers
    /// that change it.
    /// </summary>
    public int TotalCoins;
    /// <summary>
    /// Backing field for the DaubleCoin property. It is public, so a value set here directly, from
    /// the Inspector or from code, skips the button swap that the property setter performs.
    /// </summary>
    public bool DaubleCoinT;
	/// <summary>
	/// In the menu scene, the DaubleCoin setter hides this button and shows BtnMamDubble when the
	/// flag becomes true. A false value leaves both buttons as they are.
	/// </summary>
	public GameObject BtnDubbleCoin;
	public GameObject BtnMamDubble;
	
	/// <summary>
	/// Assigned in Awake, so each scene's Org replaces the reference left by the previous scene.
	/// DataDelate also goes through it rather than through this.
	/// </summary>
	public static Org instance;
	
	public GameObject ReklamaNewGame;
	

	
    /// <summary>
    /// These statics belong to the type and not to any Org object, so Score, DystansAchieved,
    /// LewelZdobyty, CoinsCollected, DystansDoBazy and GameEnd keep their values across scene
    /// loads; no method in this class resets them, DataDelate included.
    /// </summary>
    public static int Score;
	//Odleglosc zdobyta
    public static int DystansAchieved;
	public static int LewelZdobyty;
	
	//Zmienne Gry
	public static int CoinsCollected;
	/// <summary>
	/// Read from the "LewelAchieved" key in Awake and set to 0 in memory by DataDelate.
	/// </summary>
	public int LewelAchieved;
	public static int DystansDoBazy;
	
	
	public static bool GameEnd;
	
	
	/// <summary>
	/// Record values loaded in Awake from "DystansAchievedRek" and "ScoreRek". DataDelate wipes the
	/// saved keys but leaves these in-memory copies unchanged.
	/// </summary>
	public int DystansAchievedRek;
    public int ScoreRek;
	
	/// <summary>
	/// Backing field for WylaczonySound. Writing it directly stores the flag without touching
	/// AudioListener.volume.
	/// </summary>
	public bool WylaczonySoundTemp;
	
	
	/// <summary>
	/// Backing field for WylMuze. Writing it directly leaves the music AudioSource volume where it
	/// was.
	/// </summary>
	public bool WylMuzeTemp;
	
	public int revive = 1;
	
	/// <summary>
	/// Position in this array is the language index: SetupLenguage activates the element whose
	/// index equals the chosen language and deactivates every other one. With seven languages, a
	/// flag for index 6 needs seven elements.
	/// </summary>
	public GameObject[] FlagiWBtn;
	
	/// <summary>
	/// SetupLenguage indexes elements 0, 1 and 2 whenever FlagiWBtn is non-empty in the menu scene,
	/// so at least three entries are needed there. Element 1 shows for language 1, element 2 for
	/// language 6, element 0 for every other index.
	/// </summary>
	public GameObject[] Loga;
	
	//FONTY***
	
    public UIFont WybranyFont;
	
    /// <summary>
    /// Material of the font currently in use. At the start of SetupLenguage its mainTexture is
    /// released when the selected font is not FontAng, so it must point at the old font's material
    /// until the new one is chosen.
    /// </summary>
    public Material MatWybrFont;
	
	/// <summary>
	/// FontAng serves languages 0, 2, 3, 4 and 5, FontChinaSimp serves 1 and FontChinaTrad serves
	/// 6. Each one's material texture is set to null whenever another font is selected, so a font's
	/// atlas is only present while that font is the active one.
	/// </summary>
	public UIFont FontAng;
	public UIFont FontChinaSimp;
	public UIFont FontChinaTrad;
	
	/// <summary>
	/// Range 0 to 6, one per string table: 0 English via Text, 1 Text1, 2 Text2, 3 Text3, 4 Text4,
	/// 5 Text5, 6 Text6. The value is stored under the "WybranyJezyk" key by SetupLenguage and
	/// DataDelate.
	/// </summary>
	public int WybranyJezyk;
	
	public delegate void FontSetupD();
    /// <summary>
    /// Static, so subscriptions belong to the type and outlive any one Org object. SetupLenguage
    /// raises it after the font and Teksty have both been replaced, so handlers see the new values.
    /// </summary>
    public static event FontSetupD FontCheck;
	
	
	
	/// <summary>
	/// Index-addressed text table shared by all languages: the same index holds the same meaning in
	/// every table, for example Teksty[7] is the start label. Indexes 166 to 169 and 195 to 199 are
	/// never assigned by any table, so they stay null.
	/// </summary>
	public string[] Teksty;
	
	
	
	/// <summary>
	/// Maps an achievement slot to the Teksty index of its title: slot 0 holds 112, so its title is
	/// Teksty[112], "CHILD'S PLAY" in English. The array has 40 slots, but only slots 0 to 34 are
	/// set; slots 35 to 39 keep the default 0, which points at Teksty[0].
	/// </summary>
	public int[] AchivTitle;
	
	/// <summary>
	/// Unity runs Awake before Start, so atlases, saved values and texts are all in place before
	/// Start calls ZaslonkiOff.
	/// </summary>
	void Awake()
    {
		// Build index 0 is treated as the menu: menu atlases are loaded and the game atlases
		// released; every other scene gets the opposite swap.
		if(Application.loadedLevel == 0)
		{
		LoadTextury();
		}
		else
		{
		UnloadTextury();	
		}
		
		
    	// Text allocates the 200-entry array and fills the English table. It must run before
    	// SetupLenguage, because Text1 writes into the existing array without creating one.
    	Text();
    	// Resets the global time scale, so a scene left while paused or slowed starts at normal
    	// speed.
    	Time.timeScale = 1;
    	instance = this;
		Application.targetFrameRate = 60;
    	// Assigning through the property rather than the backing field makes the setter run, so a
    	// saved true value swaps the doubler buttons in the menu scene straight away.
    	DaubleCoin = Load.LoadBool("DaubleCoin");
    	LewelAchieved = Load.LoadInt("LewelAchieved");
    	TotalCoins = Load.LoadInt("TotalCoins");
    	ScoreRek = Load.LoadInt("ScoreRek");
    	DystansAchievedRek = Load.LoadInt("DystansAchievedRek");
    	// The property setter also pushes the loaded flag into AudioListener.volume, so the saved
    	// mute state takes effect on load.
    	WylaczonySound = Load.LoadBool("WylaczonySound");
    	// The WylMuze setter reads AudioManager.instance, so that reference must already be
    	// non-null when this Awake runs.
    	WylMuze = Load.LoadBool("WylMuze");
    	
    	
    	WybranyJezyk = Load.LoadInt("WybranyJezyk");

    	// Re-applies the saved language. For index 0 this calls Text again, so the English table
    	// is built twice during start-up.
    	SetupLenguage(WybranyJezyk);
		
		
		
		
    	//ustawiwineie Achievementow
    	AchivTitle = new int[40];
    	
    	// Each value is a Teksty index; the trailing word hints at the entry, for example 126
    	// pairs with "DOUBLE LUCK" in the English table.
    	AchivTitle[0] = 112;//child
		AchivTitle[1] = 113;//job
		AchivTitle[2] = 114;//sniper
		AchivTitle[3] = 115;//alienbuster
		AchivTitle[4] = 116;//dumb
		AchivTitle[5] = 117;//hero
		AchivTitle[6] = 118;//quick
		AchivTitle[7] = 119;//monster
		AchivTitle[8] = 120;//dangerous
		AchivTitle[9] = 121;//knocked
		AchivTitle[10] = 122;//smash
		AchivTitle[11] = 123;//cash
		AchivTitle[12] = 124;//crazy
		AchivTitle[13] = 125;//tyres
		AchivTitle[14] = 126;//double
		
		// Second group: slots 15 to 24 map to the consecutive indexes 137 to 146.
		AchivTitle[15] = 137;//luksus
		AchivTitle[16] = 138;//extravaganza
		AchivTitle[17] = 139;//movie
		AchivTitle[18] = 140;
 		AchivTitle[19] = 141;
 		AchivTitle[20] = 142;
 		AchivTitle[21] = 143;
 		AchivTitle[22] = 144;//bul boom
 		AchivTitle[23] = 145;
 		AchivTitle[24] = 146;
 		
 		// Third group: slots 25 to 34 map to 184 to 193. Indexes 147 to 183 are skipped because
 		// they hold store and vehicle texts.
 		AchivTitle[25] = 184;//furia= 25
 		AchivTitle[26] = 185;//Heavily= 26
 		AchivTitle[27] = 186;//DOOMSDAY
 		AchivTitle[28] = 187;
 		AchivTitle[29] = 188;
 		AchivTitle[30] = 189;//EPIC = 30 
 		AchivTitle[31] = 190;//XTREME SHOOTER = 31
 		AchivTitle[32] = 191;//You are the king = 32
 		AchivTitle[33] = 192;//ROAD WORK	= 33
 		AchivTitle[34] = 193;//PAHARAOS REVENGE		= 34
 		
    }
    /// <summary>
    /// Setting true in the menu scene swaps the two buttons; setting false only changes the stored
    /// flag. The getter returns the backing field unchanged.
    /// </summary>
    public bool DaubleCoin
    {
    	set
    	{
    		DaubleCoinT = value;
    		if (DaubleCoinT)
    		{
    			// The two button references are touched only in scene 0, so game scenes can leave
    			// them unassigned without a null reference here.
    			if (Application.loadedLevel == 0)
    			{
	    			BtnDubbleCoin.gameObject.SetActive(false);
	    			BtnMamDubble.gameObject.SetActive(true);
    			}
    		}
    	}
    	get
    	{
    		return DaubleCoinT;
    	}
    }
    /// <summary>
    /// Drives the global AudioListener.volume, which scales every sound in the scene: true gives 0,
    /// false gives 1.
    /// </summary>
    public bool WylaczonySound
    {
    	set
    	{
    		WylaczonySoundTemp = value;
    		if (WylaczonySoundTemp)
    		{
    			AudioListener.volume = 0;
    		}
    		else
    		{
    			AudioListener.volume = 1;
    		}
    	}
    	get
    	{
    		return WylaczonySoundTemp;
    	}
    }
    /// <summary>
    /// Controls only the AudioSource on AudioManager.instance. The unmuted level depends on the
    /// scene at the time the value is set: 0.4 in the menu, 0.6 elsewhere.
    /// </summary>
    public bool WylMuze
    {
    	set
    	{
    		WylMuzeTemp = value;
    		if (WylMuzeTemp)
    		{
    			AudioManager.instance.GetComponent<AudioSource>().volume = 0f;
    		}
    		else
    		{
    			// The scene is checked when the setter runs, so a volume set in the menu stays at
    			// 0.4 until WylMuze is assigned again.
    			if (Application.loadedLevel == 0)
				{
					AudioManager.instance.GetComponent<AudioSource>().volume = 0.4f;
				}
				else
				{
					AudioManager.instance.GetComponent<AudioSource>().volume = 0.6f;
				}
    		}
    	}
    	get
    	{
    		return WylMuzeTemp;
    	}
    } 
    	
	/// <summary>
	/// Each scene starts with the shutters closed and opens them through ZaslonkiOff.
	/// </summary>
	void Start()
	{
		ZaslonkiOff();
	}
	/// <summary>
	/// Applies language index i. In the menu it first updates the logo and flag objects, then saves
	/// i, releases the old font texture, loads the new font's atlas, rebuilds Teksty and finally
	/// raises FontCheck. An index outside 0 to 6 matches no branch: the value is still saved and
	/// FontCheck still fires, but the font and Teksty stay as they were.
	/// </summary>
	public void SetupLenguage(int i)
    {
		// Logos and flag buttons exist only in the menu scene, so game scenes skip straight to the
		// font and text work.
		if(Application.loadedLevel == 0)
		{
    	int idFlagi = 0;
    	// An empty flag array also skips the logo update, so a scene with no flags needs no Loga
    	// entries.
    	if (FlagiWBtn.Length != 0)
    	{
    	
	    	// Example: i = 6 shows Loga[2], i = 1 shows Loga[1], and any other index, such as 3,
	    	// shows Loga[0].
	    	if (i == 1 || i == 6)
	    	{
	    		
	    		if (i == 1)
	    		{
		    		Loga[0].SetActive(false);
		    		Loga[1].SetActive(true);
		    		Loga[2].SetActive(false);
	    		}
	    		else if (i == 6)
	    		{
	    			Loga[0].SetActive(false);
		    		Loga[1].SetActive(false);
		    		Loga[2].SetActive(true);
	    		}
		    	
	    	}
	    	else
	    	{
	    		Loga[0].SetActive(true);
	    		Loga[1].SetActive(false);
	    		Loga[2].SetActive(false);
	    	}
	    	
	    	
		    // Example with i = 3: idFlagi runs 0, 1, 2, 3, …, so only the fourth flag is activated
		    // and every other flag is deactivated.
		    foreach(GameObject flaga in FlagiWBtn)
		    {
		    	
		    	if (idFlagi != i)
		    	{
		    		flaga.gameObject.SetActive(false);	
		    	}
		    	else
		    	{
		    		flaga.gameObject.SetActive(true);	
		    	}
		    	idFlagi++;
		    }
    	}
		}
    	// The index is stored before any font work, so a later failure in loading still leaves the
    	// choice saved.
    	WybranyJezyk = i;
    	Save.SaveInt("WybranyJezyk", WybranyJezyk);
    	//zwolnij pamiec ze starej czcionki
    	if (MatWybrFont != null && WybranyFont != FontAng)
    	{
    		// The previous Chinese font's texture is released before the new one loads, so two font
    		// atlases are not held in memory together. FontAng's stays: the languages sharing it skip
    		// its reload, and the Chinese branches release it themselves.
    		Resources.UnloadAsset(MatWybrFont.mainTexture);
    	}
    	
    	//wczytaj teksty i czcionke
    	if (WybranyJezyk == 0)
    	{
    		
    		// Shared by languages 0, 2, 3, 4 and 5. If FontAng is already the selected font, the
    		// load and the unloads are both skipped, so switching between these languages only
    		// rebuilds Teksty.
    		if (WybranyFont != FontAng)
	    	{
	    	WybranyFont = FontAng;
	    	MatWybrFont = FontAng.material;
	    	// Resources.Load returns null when no asset exists at "Fonts/FontEN", and the as-cast
	    	// also gives null for a non-texture asset; either way the material ends up with no
	    	// texture.
	    	MatWybrFont.mainTexture = Resources.Load("Fonts/FontEN") as Texture;
	    	// The current textures are kept in locals so they can still be passed to UnloadAsset
	    	// after the materials have been cleared.
	    	Texture tempP3 = FontChinaSimp.material.mainTexture;
	    	Texture tempP4 = FontChinaTrad.material.mainTexture;
	    	Resources.UnloadAsset(tempP3);
	    	Resources.UnloadAsset(tempP4);
	    	FontChinaSimp.material.mainTexture = null;
	    	FontChinaTrad.material.mainTexture = null;
	    	}
    		
    		Text();	
    	}
    	else if (WybranyJezyk == 1)
    	{
	    	// No "already selected" check here, so choosing language 1 again reloads the texture
	    	// that the release at the top of this method has just freed.
	    	WybranyFont = FontChinaSimp;
	    	MatWybrFont = FontChinaSimp.material;
	    	MatWybrFont.mainTexture = Resources.Load("Fonts/FontChinaSimp") as Texture;
	    	
	    	// English and Traditional Chinese atlases are released, so after this branch only the
	    	// Simplified Chinese atlas stays assigned among the three fonts.
	    	Texture tempP1 = FontAng.material.mainTexture;
	    	Texture tempP2 = FontChinaTrad.material.mainTexture;
	    	Resources.UnloadAsset(tempP1); 
	    	Resources.UnloadAsset(tempP2);
	    	FontAng.material.mainTexture = null;
	    	FontChinaTrad.material.mainTexture = null;
	    // Text1 writes into the array allocated earlier instead of creating a new one. Every index
	    // it sets is also set by the other tables, so no text from the previous language is left
	    // behind.
	    Text1();	
    	}
    	else if( i == 2)
    	{
    		
    		if (WybranyFont != FontAng)
	    	{
	    	WybranyFont = FontAng;
	    	MatWybrFont = FontAng.material;
	    	MatWybrFont.mainTexture = Resources.Load("Fonts/FontEN") as Texture;
	    	Texture tempP3 = FontChinaSimp.material.mainTexture;
	    	Texture tempP4 = FontChinaTrad.material.mainTexture;
	    	Resources.UnloadAsset(tempP3);
	    	Resources.UnloadAsset(tempP4);
	    	FontChinaSimp.material.mainTexture = null;
	    	FontChinaTrad.material.mainTexture = null;
	    	}
    		
    		Text2();
	    }
    	else if( i == 3)
    	{
    		if (WybranyFont != FontAng)
	    	{
	    	WybranyFont = FontAng;
	    	MatWybrFont = FontAng.material;
	    	MatWybrFont.mainTexture = Resources.Load("Fonts/FontEN") as Texture;
	    	Texture tempP3 = FontChinaSimp.material.mainTexture;
	    	Texture tempP4 = FontChinaTrad.material.mainTexture;
	    	Resources.UnloadAsset(tempP3);
	    	Resources.UnloadAsset(tempP4);
	    	FontChinaSimp.material.mainTexture = null;
	    	FontChinaTrad.material.mainTexture = null;
	    	}
    		
    		Text3();
	    }
    	else if( i == 4)
    	{
    		if (WybranyFont != FontAng)
	    	{
	    	WybranyFont = FontAng;
	    	MatWybrFont = FontAng.material;
	    	MatWybrFont.mainTexture = Resources.Load("Fonts/FontEN") as Texture;
	    	Texture tempP3 = FontChinaSimp.material.mainTexture;
	    	Texture tempP4 = FontChinaTrad.material.mainTexture;
	    	Resources.UnloadAsset(tempP3);
	    	Resources.UnloadAsset(tempP4);
	    	FontChinaSimp.material.mainTexture = null;
	    	FontChinaTrad.material.mainTexture = null;
	    	}
    		
    		Text4();
	    }
    	else if( i == 5)
    	{
    		
    		if (WybranyFont != FontAng)
	    	{
	    	WybranyFont = FontAng;
	    	MatWybrFont = FontAng.material;
	    	MatWybrFont.mainTexture = Resources.Load("Fonts/FontEN") as Texture;
	    	Texture tempP3 = FontChinaSimp.material.mainTexture;
	    	Texture tempP4 = FontChinaTrad.material.mainTexture;
	    	Resources.UnloadAsset(tempP3);
	    	Resources.UnloadAsset(tempP4);
	    	FontChinaSimp.material.mainTexture = null;
	    	FontChinaTrad.material.mainTexture = null;
	    	}
    	
    		Text5();
	    }
    	else if (i == 6)
    	{
    		// Mirror of the language 1 branch for FontChinaTrad: it always reloads, then releases
    		// the FontAng and FontChinaSimp atlases.
    		WybranyFont = FontChinaTrad;
	    	MatWybrFont = FontChinaTrad.material;
	    	MatWybrFont.mainTexture = Resources.Load("Fonts/FontChinaTrad") as Texture;
    		
    		Texture tempP1 = FontAng.material.mainTexture;
	    	Texture tempP2 = FontChinaSimp.material.mainTexture;
	    	Resources.UnloadAsset(tempP1); 
	    	Resources.UnloadAsset(tempP2);
	    	FontAng.material.mainTexture = null;
	    	FontChinaSimp.material.mainTexture = null;
    		Text6();
    	}
    	// The null check covers the case of no subscribers, where invoking the event would throw a
    	// NullReferenceException.
    	if(FontCheck != null)
    	{
			FontCheck();
    	}
    }
    
    /// <summary>
    /// English table. Creating a new array drops every string of the previous language, so a table
    /// that leaves an index unset yields null there, not the earlier text.
    /// </summary>
    void Text()
    {
    	
    	Teksty = new string[200];
    	
    	//SceneTXT
    	Teksty[0] = "COINS COLLECTED";
    	Teksty[1] = "DISTANCE ACHIEVED";
    	Teksty[2] = "SCORE";
    	Teksty[3] = "DISTRICT";
    	Teksty[4] = "IMPROVED";
    	Teksty[5] = "HIGH SCORE";
    	Teksty[6] = "DISTANCE RECORD";
    	Teksty[7] = "START";
    	Teksty[8] = "NEXT";
    	Teksty[9] = "TOTAL COINS";
    	Teksty[10] = "BACK";
    	Teksty[11] = "DISTANCE:";
    	Teksty[12] = "HITS";
    	Teksty[13] = "BUY";
    	// Indexes 14, 15, 20 and 21 hold an empty string in every table, so labels bound to them
    	// show nothing.
    	Teksty[14] = "";
    	Teksty[15] = "";
    	Teksty[16] = "UNLOCKABLE";
    	Teksty[17] = "EQUIP";
    	Teksty[18] = "EQUIPPED";
    	Teksty[19] = "UPGRADE";
    	Teksty[20] = "";
    	Teksty[21] = "";
    	Teksty[22] = "CHARACTER";
    	Teksty[23] = "WEAPONS";
    	Teksty[24] = "CARS";
    	Teksty[25] = "UTILITIES";
    	Teksty[26] = "GET COINS";
    	Teksty[27] = "SETTINGS";
    	Teksty[28] = "GET IT";
    	
    	Teksty[29] = "LIKE US";
    	Teksty[30] = "FOLLOW US";
    	Teksty[31] = "SUBSCRIBE";
    	
    	// The "\n" breaks the label into two lines.
    	Teksty[32] = "SMALL\n COIN PACK";
    	Teksty[33] = "LARGE\n COIN PACK";
    	Teksty[34] = "MEGA\n COIN PACK";
    	
    	Teksty[35] = "GIVES YOU 20000 COINS";
    	Teksty[36] = "GIVES YOU 50000 COINS";
    	Teksty[37] = "GIVES YOU 500000 COINS";
    	Teksty[38] = "AVAILABLE FROM";
    	Teksty[39] = "UNLOCK";
    	Teksty[40] = "OK";
    	Teksty[41] = "YES";
    	Teksty[42] = "NO";
    	Teksty[43] = "ARE YOU SURE?";
    	Teksty[44] = "IT WILL ERASE ALL YOUR PROGRESS.";
    	Teksty[45] = "ERASE ALL DATA";
    	Teksty[46] = "CHOOSE LANGUAGE";
    	
    	Teksty[47] = "RATE\n APP";
    	Teksty[48] = "OTHER GAMES";
    	
    	Teksty[49] = "AUDIO";
    	Teksty[50] = "MENU";
    	Teksty[51] = "CONTINUE";
    	Teksty[52] = "PAUSED";
    	Teksty[53] = "PRESS CONTINUE WHEN READY";
    	
    	//CHAR
    	Teksty[54] = "EVERYDAY LOOK";
    	Teksty[55] = "BUILD YOUR SELF CONFIDENCE WITH THIS SEASON'S HOTTEST HAIRSTYLE";
    	
    	Teksty[56] = "VIKING HELMET";
    	Teksty[57] = "WEAR THIS BRASS HELMET AND TRANSFORM YOURSELF INTO A MIGHTY VIKING";
    	
    	Teksty[58] = "SHERIFF";
    	Teksty[59] = "IT'S ONE OF THE BEST HACKS THAT GIVES YOU AN INSTANT AIR OF AUTHORITY";
    	
    	Teksty[60] = "INDIAN";
    	Teksty[61] = "TAKE YOUR ENEMIES BY SURPRISE WITH THIS MAGNIFICENT HEADDRESS!";
    	
    	Teksty[62] = "FROG";
    	Teksty[63] = "AWWWWWW, IT'S CRAZY CUTE! PLEASE LET ME KISS YOU, MY PRINCE";
    	
    	Teksty[64] = "CHINESE DRAGON HAT";
    	Teksty[65] = "THE BEST WAY TO IMPROVE YOUR LUCK";
    	
    	Teksty[66] = "FOX HAT";
    	Teksty[67] = "WHAT DOES THE FOX SAY? THERE'S ONLY ONE WAY TO FIND OUT!";
    	
    	Teksty[68] = "NITRO";
    	Teksty[69] = "GIVES YOU EXTRA SPEED AND ROCKETS YOUR VEHICLE FORWARD";
    	
    	Teksty[70] = "FOUR LEAF CLOVER";
    	Teksty[71] = "INCREASES FREQUENCY OF THE AMMO PACKS DURING THE ALIEN BASE FIGHT";
    	
    	Teksty[72] = "EXTRA LIFE";
    	Teksty[73] = "INCREASES YOUR LIFE EXPECTANCY";
    	
    	Teksty[74] = "REVIVE";
    	Teksty[75] = "GIVES YOU ANOTHER CHANCE OF WINNING THAT BATTLE";
    	
    	Teksty[76] = "AIR STRIKE";
    	Teksty[77] = "USE THIS WEAPON TO TAKE OUT YOUR ENEMIES FROM A SAFE DISTANCE";
    	
    	Teksty[78] = "GUN";
    	Teksty[79] = "BEST GUN FOR BEGINNERS ";
    	
    	Teksty[80] = "MAGNUM";
    	Teksty[81] = "THE NEW STANDARD IN RELIABILITY ";
    	
    	Teksty[82] = "MACHINE GUN";
    	Teksty[83] = "READY TO ROCK RIGHT OUT OF THE BOX";
    	
    	Teksty[84] = "RAY GUN";
    	Teksty[85] = "IT'S THE ULTIMATE EVOLUTION OF THE HIGH-TECH MILITARY WEAPON";
    	
    	Teksty[86] = "SINGLE USE";
    	
    	Teksty[87] = "SHOTGUN";
    	Teksty[88] = "IT'S A GUN YOU CAN BET YOUR LIFE ON";
    	
    	
    	Teksty[89] = "SLIDE AND HOLD";
    	Teksty[90] = "TO GET A MASSIVE SPEED BOOST";
    	
    	Teksty[91] = "SWIPE UP";
    	Teksty[92] = "TO JUMP";
    	
    	Teksty[93] = "SWIPE DOWN";
    	Teksty[94] = "TO SMASH THROUGH THE FLOOR BELOW";
    	
    	Teksty[95] = "PLAY INTRO";
    	Teksty[96] = "SETTINGS";
    	
    	//=============================STORE
    	Teksty[97] = "VEHICLES";
    	Teksty[98] = "YELLOW BEE";
    	Teksty[99] = "DIFFICULT TO CRASH AND TECHNOLOGICALLY ADVANCED. PROBABLY THE MOST DANGEROUS BEE IN THE WORLD";
    	
    	Teksty[100] = "LIGHTNING";
    	Teksty[101] = "DO YOU LOVE SPEED? THEN THIS HIGH SPEED CAR IS FOR YOU";
    	
    	Teksty[102] = "LAND CRASHER";
    	Teksty[103] = "SHATTER AND SMASH EVERYTHING WITH THIS POWERFUL CAR";
    	
    	Teksty[104] = "JUSTICE";
    	Teksty[105] = "SPEED UP AND CRUSH EVERYTHING IN YOUR PATH. THERE'S SERIOUS POTENTIAL HERE";
    	
    	Teksty[106] = "DESTROY";
    	Teksty[107] = "THE TRANSMITTER";
    	
    	Teksty[108] = "RESCUE";
    	Teksty[109] = "FRIENDS";
    	
    	Teksty[110] = "DEFEAT THE ENEMY";
    	Teksty[111] = "GET THE KEY"; 
    	
    	//==ACHIV
    	Teksty[112] = "CHILD'S PLAY";
    	Teksty[113] = "GOOD JOB";
    	Teksty[114] = "SNIPER";
    	Teksty[115] = "ALIENBUSTER";
    	Teksty[116] = "DUMB WAY TO DIE";
    	Teksty[117] = "MY HERO";
    	Teksty[118] = "QUICK FINGER";
    	Teksty[119] = "MONSTER CRUSHER";
    	Teksty[120] = "DANGER";
    	Teksty[121] = "KNOCKED OUT!";
    	Teksty[122] = "SMASH MANIAC";
    	Teksty[123] = "CASH FEVER";
    	Teksty[124] = "CRAZY BOMBER";
    	Teksty[125] = "HOT TIRES";
    	Teksty[126] = "DOUBLE LUCK";
    	Teksty[127] = "MEGA BOSS FIGHT";
    	Teksty[128] = "ACHIEVED";
    	
		Teksty[129] = "1";
		Teksty[130] = "1";
		Teksty[131] = "1";
    	
    	Teksty[132] = "COIN DOUBLER";
    	Teksty[133] = "All COINS WILL BE WORTH TWICE.";
    	
    	Teksty[134] = "ARE YOU SURE WANT TO EXIT?";
    	
    	Teksty[135] = "NOT ENOUGH COINS";
    	Teksty[136] = "WOULD YOU LIKE TO BUY MORE?";
    	
    	//ACH.
    	Teksty[137] = "LUXURY";
    	Teksty[138] = "EXTRAVAGANCE";
    	Teksty[139] = "MOVIE SCENE";
 		Teksty[140] = "GRENADE EXPERT";
 		Teksty[141] = "PERFECT MOMENT";
 		Teksty[142] = "COSMIC REWARD";
 		Teksty[143] = "OM NOM NOM";
 		Teksty[144] = "BIG BOOM";
 		Teksty[145] = "PHARAOH'S GOLD";
 		Teksty[146] = "CAREFUL DRIVER";
 		
 		
 		
 		//store 2
 		Teksty[147] = "DUAL WIELDING";
 		Teksty[148] = "TWO GUNS ARE ALWAYS BETTER THAN ONE!";
 		Teksty[149] = "HYPER LASER GUN";
 		Teksty[150] = "SPICE UP THE FIGHT SCENES!";
 		Teksty[151] = "PHARAOH";
 		Teksty[152] = "LIKE A BOSS!";
 		Teksty[153] = "ASTRONAUT";
 		Teksty[154] = "I GUESS, YOU MAY LOOK A LITTLE FAMILIAR TO ALIENS";
 		Teksty[155] = "PRIVATE JET";
 		Teksty[156] = "TIRED OF RIDING? WHY NOT USE THE PRIVATE JET AIRCRAFT THIS TIME?";
 		
    	Teksty[157] = "GRENADE";
    	Teksty[158] = "FIND A NEW WAY TO WIN THE BATTLE. (GRENADES CAN BE USED TO ATTACK ENEMIES IN THE ALIEN BASE)";
    	
    	Teksty[159] = "BULLETPROOF VEST";
    	Teksty[160] = "REDUCE THE INJURY RISK BY 50 PERCENT";
    	
    	Teksty[161] = "BULLDOZER";
    	Teksty[162] = "READY TO BUY SOME HEAVY EQUIPMENT?";
    	
    	Teksty[163] = "TANK";
    	Teksty[164] = "THE MOST POWERFUL ARMOURED FIGHTING VEHICLE";
    	
    	//Buy full game
    	Teksty[165] = "BUY FULL GAME";
    	
    	// Indexes 166 to 169 are left unset here and in every other table, so they read as null.
    	Teksty[170] = "WATCH ADS AND GET 500 COINS"; 
    	Teksty[171] = "WATCH";
    	Teksty[172] = "SWIPE UP AND DOWN";
    	Teksty[173] = "TO JUMP";
    	Teksty[174] = "SWIPE LEFT AND RIGHT";
    	Teksty[175] = "TO CHANGE DIRECTION";
    	
    	//CARS
    	Teksty[176] = "THUNDER CHILD";
    	Teksty[177] = "REAL SENSE OF FREEDOM AND EXCITEMENT NO CAR CAN PROVIDE!";
    	
    	Teksty[178] = "KING OF THE ROAD";
    	Teksty[179] = "THE CAR PACKED WITH CUTTING-EDGE TECHNOLOGY, DESIGNED FOR ANY ADVENTURE!";
    	
    	Teksty[180] = "AUTOMATIC LASER GUN";
    	Teksty[181] = "THIS SUPERBLY ACCURATE AND FULLY AUTOMATIC GUN IS READY FOR DOMINATION";
    	
    	Teksty[182] = "XTREME POWER";
    	Teksty[183] = "THIS WEAPON HAS SUCH DESTRUCTIVE POWER THAT IT IS NOT EVEN EASY TO IMAGINE";
    	
    	Teksty[184] = "FURY";
    	Teksty[185] = "HEAVILY ARMED";
    	Teksty[186] = "DOOMSDAY";
    	Teksty[187] = "EASY RIDER";
    	Teksty[188] = "HARVEST TIME";
    	Teksty[189] = "EPIC FLIGHT";
    	Teksty[190] = "XTREME SHOOTER";
    	Teksty[191] = "YOU ARE THE KING";
    	Teksty[192] = "ROAD WORK";
    	Teksty[193] = "PHARAOH’S REVENGE";
    	
    	// Last index filled by any table; 195 to 199 remain null.
    	Teksty[194] = "RESTORE PURCHASES";
	}
    /// <summary>
    /// Simplified Chinese table. It has no new string[200], so it depends on Teksty already
    /// existing, which Awake ensures by calling Text before SetupLenguage.
    /// </summary>
    void Text1()
    {
    	//SceneTXT
    	Teksty[0] = "收集到的金币";
    	Teksty[1] = "行驶距离";
    	Teksty[2] = "分数";
    	Teksty[3] = "第";
    	Teksty[4] = "新纪录";
    	Teksty[5] = "最高得分";
    	Teksty[6] = "距离纪录";
    	Teksty[7] = "开始";
    	Teksty[8] = "商店";
    	Teksty[9] = "金币总数";
    	Teksty[10] = "返回";
    	Teksty[11] = "距离";
    	Teksty[12] = "连击";
    	Teksty[13] = "购买";
    	Teksty[14] = "";
    	Teksty[15] = "";
    	Teksty[16] = "可解锁";
    	Teksty[17] = "装备";
    	Teksty[18] = "已装备";
    	Teksty[19] = "升级";
    	Teksty[20] = "";
    	Teksty[21] = "";
    	Teksty[22] = "人物";
    	Teksty[23] = "武器";
    	Teksty[24] = "汽车";
    	Teksty[25] = "工具";
    	Teksty[26] = "获得金币";
    	Teksty[27] = "设置";
    	Teksty[28] = "获得";
    	
    	// Indexes 29 to 31 hold the same words with a different number of trailing spaces, so the
    	// three labels read alike but are distinct strings.
    	Teksty[29] = "观看广告 ";
    	Teksty[30] = "观看广告  ";
    	Teksty[31] = "观看广告";
    	
    	Teksty[32] = "小型金币包";
    	Teksty[33] = "大型金币包";
    	Teksty[34] = "巨型金币包";
    	
    	Teksty[35] = "给你20000金币";
    	Teksty[36] = "给你50000金币";
    	Teksty[37] = "给你500000金币";
    	Teksty[38] = "可从";
    	Teksty[39] = "解锁";
    	Teksty[40] = "好的";
    	Teksty[41] = "是";
    	Teksty[42] = "否";
    	Teksty[43] = "你确定吗？";
    	Teksty[44] = "这将删除你的所有成绩";
    	Teksty[45] = "删除所有数据";
    	// Indexes 46 to 48 are a single space in this table rather than an empty string.
    	Teksty[46] = " ";
    	
    	Teksty[47] = " ";
    	Teksty[48] = " ";
    	
    	Teksty[49] = "音频";
    	Teksty[50] = "菜单";
    	Teksty[51] = "继续";
    	Teksty[52] = "暂停";
    	Teksty[53] = "准备好时请按继续";
    	
    	//CHAR
    	Teksty[54] = "日常装扮";
    	Teksty[55] = "用这个季节最流行的发型建立你的自信";
    	
    	Teksty[56] = "维京人头盔";
    	Teksty[57] = "戴上这顶铜盔将自己变成一个强大的维京人";
    	
    	Teksty[58] = "警长";
    	Teksty[59] = "这是让你瞬间充满权威的最好方式之一";
    	
    	Teksty[60] = "印第安人";
    	Teksty[61] = "用这顶华丽的头饰让你的敌人大吃一惊！";
    	
    	Teksty[62] = "青蛙";
    	Teksty[63] = "哇！这真是太可爱了，请让我亲吻你，我的王子";
    	
    	Teksty[64] = "中国龙帽";
    	Teksty[65] = "增加运气最好的方法";
    	
    	Teksty[66] = "狐狸帽子";
    	Teksty[67] = "狐狸说了什么？只有一个方法来找出！";
    	
    	Teksty[68] = "氮气加速";
    	Teksty[69] = "为你提供额外的速度使车辆加速前进";
    	
    	Teksty[70] = "四叶草";
    	Teksty[71] = "在外星人基地的战斗中增加弹药包的频率";
    	
    	Teksty[72] = "额外的生命";
    	Teksty[73] = "增加你的寿命";
    	
    	Teksty[74] = "复活";
    	Teksty[75] = "再给你一次机会去赢得这场战斗";
    	
    	Teksty[76] = "空袭";
    	Teksty[77] = "使用这一武器将安全距离内的敌人赶走";
    	
    	Teksty[78] = "手枪";
    	Teksty[79] = "最适合新手的枪";
    	
    	Teksty[80] = "大威力手枪";
    	Teksty[81] = "值得信赖的新标准";
    	
    	Teksty[82] = "机关枪";
    	Teksty[83] = "准备尽情的摇滚吧";
    	
    	Teksty[84] = "射线枪";
    	Teksty[85] = "这是高科技军事武器的最终演化";
    	
    	Teksty[86] = "一次性的";
    	
    	Teksty[87] = "散弹枪";
    	Teksty[88] = "这是一把可以让你用生命做赌注的枪";
    	
    	
    	Teksty[89] = "滑动并按住";
    	Teksty[90] = "让速度大幅提升";
    	
    	Teksty[91] = "手指向上滑动";
    	Teksty[92] = "汽车跳至上层地板";
    	
    	Teksty[93] = "手指向下滑动";
    	Teksty[94] = "汽车跳至下层地板";
    	
    	Teksty[95] = "剧情介绍";
    	Teksty[96] = "设置";
    	
    	//=============================STORE
    	Teksty[97] = "交通工具";
    	Teksty[98] = "黄色蜜蜂";
    	Teksty[99] = "难以坠毁并拥有先进的技术。恐怕是世界上最危险的蜜蜂了";
    	
    	Teksty[100] = "闪电";
    	Teksty[101] = "你喜欢速度吗？那么这辆高速汽车就是为你准备的";
    	
    	Teksty[102] = "道路粉碎机";
    	Teksty[103] = "用这辆强大的汽车摧毁一切";
    	
    	Teksty[104] = "审判员";
    	Teksty[105] = "加速并摧毁道路上的一切。巨大的潜力等你来发挥";
    	
    	Teksty[106] = "摧毁";
    	Teksty[107] = "发射机";
    	
    	Teksty[108] = "救援";
    	Teksty[109] = "朋友";
    	
    	Teksty[110] = "击败敌人";
    	Teksty[111] = "得到钥匙"; 
    	
    	//==ACHIV
    	Teksty[112] = "易如反掌";
    	Teksty[113] = "做得好";
    	Teksty[114] = "狙击手" ;
    	Teksty[115] = "外星人的克星";
    	Teksty[116] = "愚蠢的死法";
    	Teksty[117] = "我的英雄";
    	Teksty[118] = "灵活的手指";
    	Teksty[119] = "怪物粉碎机";
    	Teksty[120] = "危险";
    	Teksty[121] = " 击败!";
    	Teksty[122] = "破坏狂人";
    	Teksty[123] = "狂热现金";
    	Teksty[124] = "疯狂轰炸机";
    	Teksty[125] = "急速轮胎";
    	Teksty[126] = "双倍的运气";
    	Teksty[127] = "巨型BOSS战";
    	Teksty[128] = "完成";
    	
		Teksty[129] = "";
		Teksty[130] = "";
		Teksty[131] = "";
    	
    	Teksty[132] = "金币加倍机";
    	Teksty[133] = "金币永远加倍";
    	
    	Teksty[134] = "你确定要退出吗？";
    	
    	Teksty[135] = "没有足够的金币";
    	Teksty[136] = "想要更多金币？";
    	
    	//ACH.
    	Teksty[137] = "豪华";
    	Teksty[138] = "奢侈";
    	Teksty[139] = "电影场景";
 		Teksty[140] = "手榴弹专家";
 		Teksty[141] = "完美时刻";
 		Teksty[142] = "宇宙奖赏";
 		Teksty[143] = "嗯，嗯，味道不错";
 		Teksty[144] = "大爆炸";
 		Teksty[145] = "法老的黄金";
 		Teksty[146] = "谨慎的司机";
 		
 		
 		
 		//store 2
 		Teksty[147] = "双武器";
 		Teksty[148] = "两个人总比一个强！";
 		Teksty[149] = "超级激光枪";
 		Teksty[150] = "活跃战斗场面！";
 		Teksty[151] = "法老";
 		Teksty[152] = "像老怪";
 		Teksty[153] = "宇航员";
 		Teksty[154] = "我猜，外星人跟你比较熟悉";
 		Teksty[155] = "私人飞机";
 		Teksty[156] = "厌倦了乘坐车辆？这次为什么不用私人飞机呢？";
 		
    	Teksty[157] = "手榴弹";
    	Teksty[158] = "寻找赢得战斗的新方式。（手榴弹可以用来攻击外星人基地的敌人）";
    	
    	Teksty[159] = "防弹背心";
    	Teksty[160] = "使伤害风险降低50%";
    	
    	Teksty[161] = "推土机";
    	Teksty[162] = "准备购买一些重型设备吗？";
    	
    	Teksty[163] = "坦克";
    	Teksty[164] = "最强大的装甲作战车辆";
    	
    	//Buy full game
    	Teksty[165] = "购买完整版游戏";
    	
    	Teksty[170] = "观看广告可获取 500 枚金币"; 
    	Teksty[171] = "观看";
    	Teksty[172] = "上下滑动";
    	Teksty[173] = "跳起";
    	Teksty[174] = "左右滑动";
    	Teksty[175] = "改变方向";
    	
    	//CARS
    	Teksty[176] = "雷霆之子";
    	Teksty[177] = "真正意义上的自由与兴奋，其它汽车都无法比拟！";
    	
    	Teksty[178] = "马路之王";
    	Teksty[179] = "汽车采用尖端技术，旨在为各种冒险活动而设计";
    	
    	Teksty[180] = "全自动激光枪";
    	Teksty[181] = "这把全自动枪射击精准，主宰全场";
    	
    	Teksty[182] = "极限能量";
    	Teksty[183] = "这款武器拥有如此大的破坏力，真是难以想象";
    	
    	Teksty[184] = "狂怒";
    	Teksty[185] = "全副武装";
    	Teksty[186] = "世界末日";
    	Teksty[187] = "迷幻骑士";
    	Teksty[188] = "收割期";
    	Teksty[189] = "史诗般的飞行";
    	Teksty[190] = "极限射击";
    	Teksty[191] = "您是世界的主宰者";
    	Teksty[192] = "道路施工";
    	Teksty[193] = "法老复仇";
    	
    	Teksty[194] = "恢复购买";
		
    }
    /// <summary>
    /// German table, laid out on the same index scheme as Text; it allocates a fresh array like
    /// Text does.
    /// </summary>
    void Text2()
    {
    	
    	Teksty = new string[200];
    	
    	//SceneTXT
    	Teksty[0] = "GESAMMELTE MÜNZEN";
    	Teksty[1] = "ZURÜCKGELEGTE STRECKE";
    	Teksty[2] = "PUNKTZAHL";
    	Teksty[3] = "STADTTEIL";
    	Teksty[4] = "VERBESSERT";
    	Teksty[5] = "HIGHSCORE";
    	Teksty[6] = "STRECKENREKORD";
    	Teksty[7] = "START";
    	Teksty[8] = "SHOP";
    	Teksty[9] = "MÜNZEN INSGESAMT";
    	Teksty[10] = "ZURÜCK";
    	Teksty[11] = "STRECKE:";
    	Teksty[12] = "TREFFER";
    	Teksty[13] = "KAUFEN";
    	Teksty[14] = "";
    	Teksty[15] = "";
    	Teksty[16] = "FREISCHALTBAR";
    	Teksty[17] = "AUSRÜSTEN";
    	Teksty[18] = "AUSGERÜSTET";
    	Teksty[19] = "AUFRÜSTUNG";
    	Teksty[20] = "";
    	Teksty[21] = "";
    	Teksty[22] = "CHARAKTER";
    	Teksty[23] = "WAFFEN";
    	Teksty[24] = "AUTOS";
    	Teksty[25] = "POWERUPS";
    	Teksty[26] = "MÜNZEN ERHALTEN";
    	Teksty[27] = "EINSTELLUNGEN";
    	Teksty[28] = "BONUS KASSIEREN";
    	
    	Teksty[29] = "WERDE FAN!";
    	Teksty[30] = "FOLGE UNS!";
    	Teksty[31] = "ABONNIERE UNS!";
    	
    	Teksty[32] = "PACKUNG MIT KLEINEN MÜNZEN";
    	Teksty[33] = "PACKUNG MIT GROSSEN MÜNZEN";
    	Teksty[34] = "PACKUNG MIT MEGAGROSSEN MÜNZEN";
    	
    	Teksty[35] = "DAS BRINGT DIR 20000 MÜNZEN";
    	Teksty[36] = "DAS BRINGT DIR 50000 MÜNZEN";
    	Teksty[37] = "DAS BRINGT DIR 500000 MÜNZEN";
    	Teksty[38] = "VERFÜGBAR AB";
    	Teksty[39] = "FREISCHALTEN";
    	Teksty[40] = "OK";
    	Teksty[41] = "JA";
    	Teksty[42] = "NEIN";
    	Teksty[43] = "BIST DU SICHER?";
    	Teksty[44] = "DIES WIRD IHREN GESAMTEN FORTSCHRITT LÖSCHEN";
    	Teksty[45] = "ALLE DATEN LÖSCHEN";
    	Teksty[46] = "SPRACHE WÄHLEN";
    	
    	Teksty[47] = "APP BEWERTEN";
    	Teksty[48] = "ANDERE SPIELE";
    	
    	Teksty[49] = "AUDIO";
    	Teksty[50] = "MENÜ";
    	Teksty[51] = "FORTFAHREN";
    	Teksty[52] = "ANGEHALTEN";
    	Teksty[53] = "FORTFAHREN DRÜCKEN WENN FERTIG";
    	
    	//CHAR
    	Teksty[54] = "ALLTAGS-LOOK";
    	Teksty[55] = "SELBSTVERTRAUEN MIT DEM HEISSESTEN HAARSTIL DER SAISON GEWINNEN";
    	
    	Teksty[56] = "WIKINGERHELM";
    	Teksty[57] = "TRAGE DIESEN MESSINGHELM UND VERWANDLE DICH IN EINEN MÄCHTIGEN WIKINGER";
    	
    	Teksty[58] = "SHERIFF HUT";
    	Teksty[59] = "DAMIT GEWINNST DU SOFORT AN AUTORITÄT!";
    	
    	Teksty[60] = "INDIANER HUT";
    	Teksty[61] = "BEEINDRUCKE DEINE FEINDE MIT DIESEM IMPOSANTEN KOPFSCHMUCK!";
    	
    	Teksty[62] = "FROSCH HUT";
    	Teksty[63] = "OHHHHH, IST DAS SÜSS! BITTE LASS DICH KÜSSEN, MEIN PRINZ";
    	
    	Teksty[64] = "CHINESISCHER DRACHENHUT";
    	Teksty[65] = "DER BESTE WEG UM DEIN GLÜCK ZU VERBESSERN";
    	
    	Teksty[66] = "FUCHSHUT";
    	Teksty[67] = "WAS SAGT DER FUCHS? ES GIBT NUR EINEN WEG, DAS HERAUSZUFINDEN!";
    	
    	Teksty[68] = "NITRO";
    	Teksty[69] = "GIBT DIR EXTRA-GESCHWINDIGKEIT UND BESCHLEUNIGT DEIN AUTO IM RASANTEN TEMPO";
    	
    	Teksty[70] = "VIERBLÄTTRIGES KLEEBLATT";
    	Teksty[71] = "DU FINDEST MEHR MUNITION BEIM KAMPF GEGEN DIE ALIENS";
    	
    	Teksty[72] = "ZUSÄTZLICHES LEBEN";
    	Teksty[73] = "STEIGERT DEINE VORAUSSICHTLICHE LEBENSDAUER";
    	
    	Teksty[74] = "WIEDERAUFERSTEHUNG";
    	Teksty[75] = "GIBT DIR EINE WEITERE CHANCE, UM DEN KAMPF ZU GEWINNEN";
    	
    	Teksty[76] = "LUFTANGRIFF";
    	Teksty[77] = "VERWENDE DIESE WAFFE, UM FEINDE AUS DER ENTFERNUNG AUSZUSCHALTEN";
    	
    	Teksty[78] = "PISTOLE";
    	Teksty[79] = "IDEAL FÜR ANFÄNGER";
    	
    	Teksty[80] = "MAGNUM";
    	Teksty[81] = "DER NEUE STANDARD FÜR ZUVERLÄSSIGKEIT";
    	
    	Teksty[82] = "MASCHINENGEWEHR";
    	Teksty[83] = "KANN DIREKT VERWENDET WERDEN";
    	
    	Teksty[84] = "STRAHLENPISTOLE";
    	Teksty[85] = "DIE ULTIMATIVE ENTWICKLUNG EINER MILITÄRISCHEN HIGH-TECH-WAFFE";
    	
    	Teksty[86] = "EINMALIGE VERWENDUNG";
    	
    	Teksty[87] = "PUMPGUN";
    	Teksty[88] = "MIT DIESER WAFFE KÖNNEN SIE SICH SICHER SEIN";
    	
    	
    	Teksty[89] = "VERSCHIEBEN UND HALTEN";
    	Teksty[90] = "UM EINEN MASSIVEN GESCHWINDIGKEITSSCHUB ZU ERHALTEN";
    	
    	Teksty[91] = "NACH OBEN WISCHEN";
    	Teksty[92] = "UM ZU SPRINGEN";
    	
    	Teksty[93] = "NACH UNTEN WISCHEN";
    	Teksty[94] = "UM AUF DEN BODEN ZU SCHLAGEN";
    	
    	Teksty[95] = "INTRO ANSEHEN";
    	Teksty[96] = "EINSTELLUNGEN";
    	
    	//=============================STORE
    	Teksty[97] = "FAHRZEUGE";
    	Teksty[98] = "GELBE BIENE";
    	Teksty[99] = "SCHWIERIG ZU FANGEN UND TECHNOLOGISCH FORTGESCHRITTEN. MÖGLICHERWEISE DIE GEFÄHRLICHSTE BIENE IN DER WELT...";
    	
    	Teksty[100] = "BLITZ";
    	Teksty[101] = "DU LIEBST GESCHWINDIGKEIT? DANN IST DIESES HOCHGESCHWINDIGKEITSAUTO DAS RICHTIGE FÜR DICH!";
    	
    	Teksty[102] = "LAND CRASHER";
    	Teksty[103] = "ZERSTÖRE UND ZERTRÜMMERE ALLES MIT DIESEM LEISTUNGSSTARKEN AUTO!";
    	
    	Teksty[104] = "GERECHTIGKEIT";
    	Teksty[105] = "BESCHLEUNIGE UND ZERTRÜMMERE ALLES AUF DEINEM WEG!";
    	
    	Teksty[106] = "ZERSTÖREN";
    	Teksty[107] = "DAS SENDEGERÄT";
    	
    	Teksty[108] = "RETTUNG";
    	Teksty[109] = "FREUNDE";
    	
    	Teksty[110] = "DEN FEIND BESIEGEN";
    	Teksty[111] = "DEN SCHLÜSSEL ERHALTEN"; 
    	
    	//==ACHIV
    	Teksty[112] = "KINDERSPIEL";
    	Teksty[113] = "GUTE ARBEIT";
    	Teksty[114] = "SCHARFSCHÜTZE" ;
    	Teksty[115] = "ALIENJÄGER";
    	Teksty[116] = "DÄMLICHE ART ZU STERBEN";
    	Teksty[117] = "MEIN HELD";
    	Teksty[118] = "SCHNELL AM ABZUG";
    	Teksty[119] = "MONSTER CRUSHER";
    	Teksty[120] = "GEFAHR";
    	Teksty[121] = "AUSGEKNOCKT!";
    	Teksty[122] = "SMASH MANIAC";
    	Teksty[123] = "CASH-FIEBER";
    	Teksty[124] = "CRAZY BOMBER";
    	Teksty[125] = "HEISSE REIFEN";
    	Teksty[126] = "DOPPELTES GLÜCK";
    	Teksty[127] = "KAMPF GEGEN DEN MEGA-BOSS";
    	Teksty[128] = "GESCHAFFT";
    	
		Teksty[129] = "3";
		Teksty[130] = "3";
		Teksty[131] = "3";
    	
    	Teksty[132] = "MÜNZVERDOPPLER";
    	Teksty[133] = "DAUERHAFT DOPPELT SO VIELE MÜNZEN";
    	
    	Teksty[134] = "WILLST DU WIRKLICH DAS SPIEL BEENDEN?";
    	
    	Teksty[135] = "NICHT GENÜGEND MÜNZEN!";
    	Teksty[136] = "WILLST DU MÜNZEN KAUFEN?";
    	
    	//ACH.
    	Teksty[137] = "LUXUS";
    	Teksty[138] = "EXTRAVAGANZ";
    	Teksty[139] = "FILMREIF";
 		Teksty[140] = "SPRENGMEISTER";
 		Teksty[141] = "PERFEKTER MOMENT";
 		Teksty[142] = "KOSMISCHE BELOHNUNG";
 		Teksty[143] = "OM NOM NOM";
 		Teksty[144] = "URKNALL";
 		Teksty[145] = "PHARAOHS REICHTÜMER";
 		Teksty[146] = "SONNTAGSFAHRER";
 		
 		//store 2
 		Teksty[147] = "ZWEIFACHE WAFFEN";
 		Teksty[148] = "ZWEI WAFFEN SIND DOPPELT SO GUT WIE EINE!";
 		Teksty[149] = "HYPER-LASER-WAFFE";
 		Teksty[150] = "MACHT DIE KÄMPFE SPANNENDER!";
 		Teksty[151] = "PHARAOH";
 		Teksty[152] = "WIE EIN BOSS!";
 		Teksty[153] = "ASTRONAUT";
 		Teksty[154] = "DAMIT KÖNNTEST DU DEN ALIENS BEKANNT VORKOMMEN";
 		Teksty[155] = "PRIVAT JET";
 		Teksty[156] = "GENUG GEFAHREN? WIE WÄRE ES MIT EINEM PRIVAT JET?";
 		
    	Teksty[157] = "GRANATE";
    	Teksty[158] = "BESONDERS NÜTZLICH IN DER GEGNERISCHEN BASIS!";
    	
    	Teksty[159] = "KUGELSICHERE WESTE";
    	Teksty[160] = "REDUZIERT DIE VERLETZUNGSGEFAHR UM 50 PROZENT";
    	
    	Teksty[161] = "BULLDOZER";
    	Teksty[162] = "BEREIT DIE SCHWERE AUSRÜSTUNG AUSZUPACKEN?";
    	
    	Teksty[163] = "PANZER";
    	Teksty[164] = "DAS AM STÄRKSTEN GEPANZERTE FAHRZEUG IM SPIEL";
    	
    	//Buy full game
    	Teksty[165] = "KAUFE DAS KOMPLETTE SPIEL";
    	
    	Teksty[170] = "SCHAU DIR WERBUNG AN UND ERHALTE 500 MÜNZEN"; 
    	Teksty[171] = "ANSEHEN";
    	Teksty[172] = "FAHRE MIT DEM FINGER NACH OBEN UND UNTEN";
    	Teksty[173] = "UM ZU SPRINGEN";
    	Teksty[174] = "FAHRE MIT DEM FINGER NACH LINKS UND RECHTS";
    	Teksty[175] = "UM DIE RICHTUNG ZU ÄNDERN";
    	
    	//CARS
    	Teksty[176] = "DONNERKIND";
    	Teksty[177] = "EIN GEFÜHL DER FREIHEIT UND SPANNUNG, DAS KEIN AUTO BIETEN KANN!";
    	
    	Teksty[178] = "KÖNIG DER STRASSE";
    	Teksty[179] = "DAS AUTO IST FÜR ABENTEUER AUSGELEGT UND VERFÜGT RUNDUM ÜBER MODERNSTE TECHNOLOGIE!";
    	
    	Teksty[180] = "AUTOMATISCHE LASERPISTOLE";
    	Teksty[181] = "DIESE GROSSARTIGE PRÄZISE UND VOLLAUTOMATISCHE PISTOLE IST BEREIT DIE VORHERRSCHAFT ZU ÜBERNEHMEN";
    	
    	Teksty[182] = "EXTREME ZERSTÖRUNGSKRAFT";
    	Teksty[183] = "DIE GEWALTIGE ZERSTÖRUNGSKRAFT DIESER WAFFE IST KAUM VORSTELLBAR";
    	
    	Teksty[184] = "WUT";
    	Teksty[185] = "SCHWER BEWAFFNET";
    	Teksty[186] = "WELTUNTERGANG";
    	Teksty[187] = "EASY RIDER";
    	Teksty[188] = "ERNTEZEIT";
    	Teksty[189] = "GEWALTIGER KAMPF";
    	Teksty[190] = "EXTREM-GESCHOSS";
    	Teksty[191] = "DU BIST DER KÖNIG";
    	Teksty[192] = "STRASSENARBEITEN";
    	Teksty[193] = "DIE RACHE DES PHARAO";
    	
    	Teksty[194] = "WIEDERHERSTELLEN VON EINKÄUFEN";
    	
	}
	/// <summary>
	/// French table on the same index scheme, with a freshly allocated array.
	/// </summary>
	void Text3()
    {
    	
    	Teksty = new string[200];
    	
    	//SceneTXT
    	Teksty[0] = "MONNAIES RAMASSÉES";
    	Teksty[1] = "DISTANCE ATTEINTE";
    	Teksty[2] = "RÉSULTAT";
    	Teksty[3] = "DISTRICT";
    	Teksty[4] = "AMÉLIORÉ";
    	Teksty[5] = "BON RÉSULTAT";
    	Teksty[6] = "RECORD DE DISTANCE";
    	Teksty[7] = "JOUER!";
    	Teksty[8] = "SUIVANT";
    	Teksty[9] = "NOMBRE DE PIÈCES AU TOTAL";
    	Teksty[10] = "RETOUR";
    	Teksty[11] = "DISTANCE :";
    	Teksty[12] = "COUPS";
    	Teksty[13] = "ACHÈTE";
    	Teksty[14] = "";
    	Teksty[15] = "";
    	Teksty[16] = "INFERMABLE";
    	Teksty[17] = "ÉQUIPER";
    	Teksty[18] = "ÉQUIPÉ";
    	Teksty[19] = "AMÉLIORER";
    	Teksty[20] = "";
    	Teksty[21] = "";
    	Teksty[22] = "PERSONNAGE";
    	Teksty[23] = "ARMES";
    	Teksty[24] = "VOITURES";
    	Teksty[25] = "OUTILLAGE";
    	Teksty[26] = "OBTIENS DES MONNAIES";
    	Teksty[27] = "RÉGLAGES";
    	Teksty[28] = "PRENDS-LE";
    	
    	Teksty[29] = "COMME NOUS";
    	Teksty[30] = "SUIS-NOUS";
    	Teksty[31] = "ADHÈRE";
    	
    	Teksty[32] = "PAQUET DE PETITES MONNAIES";
    	Teksty[33] = "PAQUET DE GRANDES MONNAIES";
    	Teksty[34] = "PAQUET DE TRÈS GRANDES MONNAIES";
    	
    	Teksty[35] = "TU OBTIENS 20000 MONNAIES";
    	Teksty[36] = "TU OBTIENS 50000 MONNAIES";
    	Teksty[37] = "TU OBTIENS 500000 MONNAIES";
    	Teksty[38] = "DISPONIBLE À PARTIR DE";
    	Teksty[39] = "DÉVERROUILLER";
    	Teksty[40] = "D’ACCORD";
    	Teksty[41] = "OUI";
    	Teksty[42] = "NON";
    	Teksty[43] = "ES-TU SÛR ?";
    	Teksty[44] = "CELA VA ANNULER TON AVANCEMENT";
    	Teksty[45] = "EFFACE TOUS LES DONNÉES";
    	Teksty[46] = "CHOIX DE LA LANGUE";
    	
    	Teksty[47] = "TA NOTE";
    	Teksty[48] = "AUTRES JEUX";
    	
    	Teksty[49] = "AUDIO";
    	Teksty[50] = "MENU";
    	Teksty[51] = "CONTINUER";
    	Teksty[52] = "PAUSE";
    	Teksty[53] = "APPUIE SUR CONTINUER QUAND TU ES PRÊT";
    	
    	//CHAR
    	Teksty[54] = "APPARENCE QUOTIDIENNE";
    	Teksty[55] = "SOIS ENCORE PLUS SÛR DE TOI-MÊME AVEC LA PLUS SEXY COIFFURE DE LA SAISON";
    	
    	Teksty[56] = "CASQUE DE VIKING";
    	Teksty[57] = "PORTE CE CASQUE EN CUIVRE ET DEVIENS UN VIKING PUISSANT";
    	
    	Teksty[58] = "SHÉRIF";
    	Teksty[59] = "C’EST UN DES MEILLEURS COUPS QUI TE DONNE INSTANTANÉMENT UN AIR D’AUTORITÉ";
    	
    	Teksty[60] = "INDIEN";
    	Teksty[61] = "SURPRENDS TES ENNEMIS PAR CETTE COIFFURE MAGNIFIQUE !";
    	
    	Teksty[62] = "GRENOUILLE";
    	Teksty[63] = "WOW, QUE C’EST MIGNON ! LAISSEZ-MOI VOUS EMBRASSER, MON PRINCE";
    	
    	Teksty[64] = "CHAPEAU D’UN DRAGON CHINOIS";
    	Teksty[65] = "LA MEILLEURE FAÇON D’AUGMENTER TA CHANCE";
    	
    	Teksty[66] = "CHAPEAU DE RENARD";
    	Teksty[67] = "QUE DIT LE RENARD? IL N’Y A QU’UNE FAÇON DE LE DEVINER !";
    	
    	Teksty[68] = "NITRO";
    	Teksty[69] = "CELA TE DONNE UNE VITESSE SUPPLÉMENTAIRE ET  FAIT  TON VÉHICULE ACCÉLERER";
    	
    	Teksty[70] = "TRÈFLE À QUATRE FEUILLES";
    	Teksty[71] = "AUGMENTE LA FRÉQUENCE DE PAQUETS DE MUNITIONS LORS DE LA BATAILLE DANS LA BASE DES EXTRATERRESTRES";
    	
    	Teksty[72] = "UNE VIE SUPPLÉMENTAIRE";
    	Teksty[73] = "CELA ALLONGE TON ESPÉRENCE DE VIE";
    	
    	Teksty[74] = "REVIS";
    	Teksty[75] = "CELA TE DONNE ENCORE UNE CHANCE DE GAGNER LA BATAILLE";
    	
    	Teksty[76] = "ATTAQUE AÉRIENNE";
    	Teksty[77] = "UTILISE CETTE ARME POUR TUER TES ENNEMIS À DISTANCE";
    	
    	Teksty[78] = "PISTOLET";
    	Teksty[79] = "LE MEILLEUR PISTOLET POUR LES DÉBUTANTS";
    	
    	Teksty[80] = "MAGNUM";
    	Teksty[81] = "NOUVEAU STANDARD DE FIABILITÉ";
    	
    	Teksty[82] = "MITRAILLEUSE";
    	Teksty[83] = "PRÊT À SORTIR DE LA BOÎTE";
    	
    	Teksty[84] = "PISTOLET À RAYONS";
    	Teksty[85] = "LA DERNIÈRE ÉVOLUTION DES ARMES MILITAIRES MODERNES";
    	
    	Teksty[86] = "À UTILISER UNE FOIS";
    	
    	Teksty[87] = "FUSIL DE CHASSE";
    	Teksty[88] = "TU PEUX PARIER TA VIE SUR CETTE ARME";
    	
    	
    	Teksty[89] = "FAIS DÉFILER L’ÉCRAN ET TIENS";
    	Teksty[90] = "POUR ACTIVER L’ACCÉLERATION FULGURANTE";
    	
    	Teksty[91] = "GLISSE LE DOIGT VERS LE HAUT";
    	Teksty[92] = "SPOUR SAUTER";
    	
    	Teksty[93] = "GLISSE LE DOIGT VERS LE BAS";
    	Teksty[94] = "POUR SAUTER EN BAS EN CASSANT LE SOL AU-DESSOUS";
    	
    	Teksty[95] = "JOUE L’INTRO";
    	Teksty[96] = "RÉGLAGE";
    	
    	//=============================STORE
    	Teksty[97] = "VÉHICULES";
    	Teksty[98] = "ABEILLE JAUNE";
    	Teksty[99] = "ABEILLE DIFFICILE À TUER ET TECHNOLOGIQUEMENT AVANCÉE. Il SE PEUT QUE ÇA SOIT LA PLUS DANGEREUSE ABEILLE DU MONDE";
    	
    	Teksty[100] = "ÉCLAIRAGE";
    	Teksty[101] = "AIMES-TU LA VITESSE? SI OU, CETTE VOITURE EST POUR TOI";
    	
    	Teksty[102] = "LAND CRASHER";
    	Teksty[103] = "BRISE TOUT À L’AIDE DE CETTE VOITURE PUISSANTE";
    	
    	Teksty[104] = "JUSTICE";
    	Teksty[105] = "ACCÉLÈRE ET ÉCRASE TOUT SUR TON CHEMIN. CELA  A DU POTENTIEL";
    	
    	Teksty[106] = "DÉTRUIS";
    	Teksty[107] = "ÉMETTEUR";
    	
    	Teksty[108] = "SAUVE";
    	Teksty[109] = "TES AMIS";
    	
    	Teksty[110] = "BATS TON ENNEMI";
    	Teksty[111] = "OBTIENS LA CLÉ"; 
    	
    	//==ACHIV
    	Teksty[112] = "C’EST UN JEU D’ENFANT";
    	Teksty[113] = "BIEN FAIT";
    	Teksty[114] = "SNIPER" ;
    	Teksty[115] = "TUEUR DES EXTRATERRESTRES";
    	Teksty[116] = "C’EST UNE FAÇON STUPIDE DE MOURIR";
    	Teksty[117] = "MON HÉROS";
    	Teksty[118] = "DOIGT RAPIDE";
    	Teksty[119] = "CAMION MONSTRE";
    	Teksty[120] = "DANGER";
    	Teksty[121] = "BATTU";
    	Teksty[122] = "MANIAQUE DES ATTAQUES AU CATCH";
    	Teksty[123] = "TU AS GAGNÉ UNE GROSSE SOMME";
    	Teksty[124] = "POSEUR DE BOMBES CINGLÉ";
    	Teksty[125] = "PNEUS CHAUDS";
    	Teksty[126] = "CHANCES DOUBLÉES";
    	Teksty[127] = "BATAILLE AVEC LE MEGA BOSS";
    	Teksty[128] = "ATTEINT";
    	
		Teksty[129] = "4";
		Teksty[130] = "4";
		Teksty[131] = "4";
    	
    	Teksty[132] = "DOUBLEUR DE PIÈCES";
    	Teksty[133] = "DOUBLE LES PIÈCES POUR TOUJOURS";
    	
    	Teksty[134] = "VOULEZ VOUS QUITTER MAINTENANT?";
    	
    	Teksty[135] = "PAS ASSEZ DE PIÈCES!";
    	Teksty[136] = "VOUS EN VOULEZ?";
    	
    	//ACH.
    	Teksty[137] = "LUXE";
    	Teksty[138] = "EXTRAVAGANCE";
    	Teksty[139] = "SCENE D’ACTION";
 		Teksty[140] = "EXPERT EN GRENADE";
 		Teksty[141] = "INSTANT PARFAIT";
 		Teksty[142] = "RÉCOMPENSE COSMIQUE";
 		Teksty[143] = "OM NOM NOM";
 		Teksty[144] = "ET BOOOM";
 		Teksty[145] = "L’OR DU PHARAON";
 		Teksty[146] = "CONDUCTEUR PRUDENT";
 		
 		//store 2
 		Teksty[147] = "AMBIDEXTRIE";
 		Teksty[148] = "DEUX PISTOLETS SONT TOUJOURS MEILLEURS QU’UN SEUL ";
 		Teksty[149] = "PISTOLET HYPER LAZER";
 		Teksty[150] = "PIMENTEZ LES SCÈNES DE COMBATS!";
 		Teksty[151] = "PHARAON";
 		Teksty[152] = "VOUS ÊTES LE PATRON!";
 		Teksty[153] = "ASTRONAUTE";
 		Teksty[154] = "CA SUPPOSE QUE VOUS POUVEZ PARAÎTRE UN PEU FAMILIER AUX ALIENS";
 		Teksty[155] = "JET PRIVÉ";
 		Teksty[156] = "FATIGUÉ DE ROULER? POURQUOI NE PAS UTILISER LE JET PRIVÉCETTE FOIS?";
 		
    	Teksty[157] = "GRENADE";
    	Teksty[158] = "TROUVEZ UN NOUVEAU MOYEN DE GAGNER LA BATAILLE. (LES GRENADES PEUVENT ÊTRE UTILISÉE POUR ATTAQUER LES ENNEMIES DANS LA BASE ALIEN)";
    	
    	Teksty[159] = "GILET PARE-BALLES";
    	Teksty[160] = "RÉDUIT LE RISQUE DE BLESSURE DE 50 POURCENTS";
    	
    	Teksty[161] = "BULLDOZER";
    	Teksty[162] = "PRÊT À ACHETER DES ÉQUIPEMENTS BALÈSE?";
    	
    	Teksty[163] = "TANK";
    	Teksty[164] = "LE PLUS PUISSANT VÉHICULE BLINDÉ DE COMBAT";
    	
    	//Buy full game
    	Teksty[165] = "ACHETEZ LE JEU COMPLET";
    	
    	Teksty[170] = "REGARDER LES PUBLICITÉS ET OBTENEZ 500 PIÈCES"; 
    	Teksty[171] = "REGARDEZ";
    	Teksty[172] = "GLISSER DE HAUT EN BAS";
    	Teksty[173] = "POUR SAUTER";
    	Teksty[174] = "GLISSER À GAUCHE ET À DROITE";
    	Teksty[175] = "POUR CHANGER DE DIRECTION";
    	
    	//CARS
    	Teksty[176] = "ENFANT TERRIBLE";
    	Teksty[177] = "UN VÉRITABLE SENTIMENT DE LIBERTÉ ET D'EXCITATION QU' AUCUNE VOITURE NE PEUT FOURNIR!";
    	
    	Teksty[178] = "ROI DE LA ROUTE";
    	Teksty[179] = "UNE VOITURE REMPLIE DE TECHNOLOGIES DE POINTE, CONÇUE POUR N'IMPORTE QUELLE AVENTURE! ";
    	
    	Teksty[180] = "AUTOMATIQUE HYPER-LASER";
    	Teksty[181] = "CE PISTOLET SUPERBEMENT PRÉCIS ET ENTIÈREMENT AUTOMATIQUE EST PRÊT POUR LA DOMINATION";
    	
    	Teksty[182] = "POUVOIR ABSOLU";
    	Teksty[183] = "CETTE ARME A UN POUVOIR DESTRUCTEUR TELLEMENT IMPORTANT QU'IL EN EST DIFFICILE DE L'IMAGINER";
    	
    	Teksty[184] = "FUREUR";
    	Teksty[185] = "LOURDEMENT ARMÉ";
    	Teksty[186] = "APOCALYPSE";
    	Teksty[187] = "EASY RIDER";
    	Teksty[188] = "C'EST L'HEURE DE LA RÉCOLTE";
    	Teksty[189] = "VOL ÉPIQUE";
    	Teksty[190] = "TIREUR DE L'EXTRÈME";
    	Teksty[191] = "VOUS ÊTES LE ROI ";
    	Teksty[192] = "TRAVAUX";
    	Teksty[193] = "LA REVANCHE DU PHARAON";
    	
    	Teksty[194] = "RESTAURER VOS ACHATS";
    	
	}
	/// <summary>
	/// Spanish table on the same index scheme, with a freshly allocated array.
	/// </summary>
	void Text4()
    {
    	
    	Teksty = new string[200];
    	
    	//SceneTXT
    	Teksty[0] = "MONEDAS CONSEGUIDAS";
    	Teksty[1] = "DISTANCIA ALCANZADA";
    	Teksty[2] = "PUNTUACIÓN";
    	Teksty[3] = "DISTRITO";
    	Teksty[4] = "MEJORA";
    	Teksty[5] = "PUNTUACIÓN ALTA";
    	Teksty[6] = "DISTANCIA RECORRIDA";
    	Teksty[7] = "EMPEZAR";
    	Teksty[8] = "TIENDA";
    	Teksty[9] = "TOTAL MONEDAS";
    	Teksty[10] = "ATRÁS";
    	Teksty[11] = "DISTANCIA:";
    	Teksty[12] = "ÉXITOS";
    	Teksty[13] = "COMPRAR";
    	Teksty[14] = "";
    	Teksty[15] = "";
    	Teksty[16] = "DESBLOQUEABLE";
    	Teksty[17] = "EQUIPAR";
    	Teksty[18] = "EQUIPADO";
    	Teksty[19] = "MEJORAR";
    	Teksty[20] = "";
    	Teksty[21] = "";
    	Teksty[22] = "PERSONAJE";
    	Teksty[23] = "ARMAS";
    	Teksty[24] = "COCHES";
    	Teksty[25] = "UTILIDADES";
    	Teksty[26] = "CONSEGUIR MONEDAS";
    	Teksty[27] = "CONFIGURACIÓN";
    	Teksty[28] = "CONSÍGUELO";
    	
    	Teksty[29] = "¡ME GUSTA!";
    	Teksty[30] = "SEGUIR";
    	Teksty[31] = "SUSCRIBIRSE";
    	
    	Teksty[32] = "PACK PEQUEÑO DE MONEDAS";
    	Teksty[33] = "PACK GRANDE DE MONEDAS";
    	Teksty[34] = "PACK GIGANTE DE MONEDAS";
    	
    	Teksty[35] = "TE DA 20000 MONEDAS";
    	Teksty[36] = "TE DA 50000 MONEDAS";
    	Teksty[37] = "TE DA 500000 MONEDAS";
    	Teksty[38] = "DISPONIBLE A PARTIR DE";
    	Teksty[39] = "DESBLOQUEAR";
    	Teksty[40] = "OK";
    	Teksty[41] = "SÍ";
    	Teksty[42] = "NO";
    	Teksty[43] = "¿ESTÁS SEGURO?";
    	Teksty[44] = "SE BORRARÁ TODO TU PROGRESO";
    	Teksty[45] = "BORRAR DATOS";
    	Teksty[46] = "ELEGIR IDIOMA";
    	
    	Teksty[47] = "VALORA LA APLICACIÓN";
    	Teksty[48] = "OTROS JUEGOS";
    	
    	Teksty[49] = "AUDIO";
    	Teksty[50] = "MENÚ";
    	Teksty[51] = "CONTINUAR";
    	Teksty[52] = "PAUSA";
    	Teksty[53] = "PULSA CONTINUAR CUANDO ESTÉS PREPARADO";
    	
    	//CHAR
    	Teksty[54] = "LOOK INFORMAL";
    	Teksty[55] = "MEJORA TU AUTOESTIMA CON LOS PEINADOS MÁS DE MODA DE LA TEMPORADA";
    	
    	Teksty[56] = "CASCO VIKINGO";
    	Teksty[57] = "PONTE ESTE CASCO DE LATÓN Y TRANSFÓRMATE EN UN PODEROSO VIKINGO";
    	
    	Teksty[58] = "SHERIFF";
    	Teksty[59] = "ES UNO DE LOS MEJORES MACHETES, QUE TE OTORGARÁ AUTORIDAD EN UN INSTANTE";
    	
    	Teksty[60] = "INDIO";
    	Teksty[61] = "COGE A TUS ENEMIGOS POR SORPRESA CON ESTE MAGNÍFICO TOCADO";
    	
    	Teksty[62] = "RANA";
    	Teksty[63] = "OHHHH, ¡ES GENIAL! POR FAVOR, DÉJAME BESARTE, MI PRÍNCIPE";
    	
    	Teksty[64] = "GORRO DE DRAGÓN CHINO";
    	Teksty[65] = "LA MEJOR MANERA DE MEJORAR TU SUERTE";
    	
    	Teksty[66] = "GORRO DE ZORRO";
    	Teksty[67] = "¿QUÉ DICE EL ZORRO? ¡SOLO HAY UNA MANERA DE DESCUBRIRLO!";
    	
    	Teksty[68] = "NITROGLICERINA";
    	Teksty[69] = "TE DA VELOCIDAD EXTRA Y PROPULSA TU VEHÍCULO";
    	
    	Teksty[70] = "TRÉBOL DE CUATRO HOJAS";
    	Teksty[71] = "AUMENTA EL APROVISIONAMIENTO DE PAQUETES DE MUNICIÓN DURANTE LA PELEA CON LOS ALIENS";
    	
    	Teksty[72] = "VIDA EXTRA";
    	Teksty[73] = "MEJORA TU ESPERANZA DE VIDA";
    	
    	Teksty[74] = "REVIVIR";
    	Teksty[75] = "TE DA OTRA OPORTUNIDAD DE GANAR UNA BATALLA";
    	
    	Teksty[76] = "GOLPE AÉREO";
    	Teksty[77] = "USA ESTE ARMA PARA ATACAR A TUS ENEMIGOS DESDE LEJOS";
    	
    	Teksty[78] = "PISTOLA";
    	Teksty[79] = "LA MEJOR PISTOLA PARA PRINCIPIANTES";
    	
    	Teksty[80] = "MÁGNUM";
    	Teksty[81] = "NUEVO ESTÁNDAR DE FIABILIDAD";
    	
    	Teksty[82] = "AMETRALLADORA";
    	Teksty[83] = "LISTO PARA PROPULSARTE FUERA DE LA CAJA";
    	
    	Teksty[84] = "PISTOLA DE RAYOS";
    	Teksty[85] = "ES LA ÚLTIMA NOVEDAD EN ARMAS MILITARES DE ALTA TECNOLOGÍA";
    	
    	Teksty[86] = "USO ÚNICO";
    	
    	Teksty[87] = "SESCOPETA";
    	Teksty[88] = "ES UN ARMA POR LA QUE PUEDES APOSTAR TU VIDA";
    	
    	
    	Teksty[89] = "DESLIZA Y MANTÉN";
    	Teksty[90] = "CONSEGUIR UNA ACELERACIÓN MÁXIMA";
    	
    	Teksty[91] = "DESLIZARSE HACIA ARRIBA";
    	Teksty[92] = "SALTAR";
    	
    	Teksty[93] = "DESLIZARSE HACIA ABAJO";
    	Teksty[94] = "APLASTA CONTRA EL SUELO";
    	
    	Teksty[95] = "INTRODUCCIÓN";
    	Teksty[96] = "CONFIGURACIÓN";
    	
    	//=============================STORE
    	Teksty[97] = "VEHÍCULOS";
    	Teksty[98] = "ABEJA AMARILLA";
    	Teksty[99] = "DIFÍCIL DE APLASTAR Y AVANZADA TECNOLÓGICAMENTE. PROBABLEMENTE, LA ABEJA MÁS PELIGROSA DEL MUNDO";
    	
    	Teksty[100] = "RAYO";
    	Teksty[101] = "¿TE GUSTA LA VELOCIDAD? ENTONCES, ESTE VELOZ COCHE ES PARA TI";
    	
    	Teksty[102] = "ATERRIZADOR";
    	Teksty[103] = "DESTROZA Y APLASTA TODO CON ESTE PODEROSO COCHE";
    	
    	Teksty[104] = "JUSTICIA";
    	Teksty[105] = "ACELERA Y ARRASA CON TODO. HAY UN GRAN POTENCIAL AQUÍ";
    	
    	Teksty[106] = "DESTROZA ESTE";
    	Teksty[107] = "TRANSMISOR";
    	
    	Teksty[108] = "AYUDA!";
    	Teksty[109] = "AYUDA!!!";
    	
    	Teksty[110] = "DERROTA AL ENEMIGO";
    	Teksty[111] = "CONSIGUE LA LLAVE"; 
    	
    	//==ACHIV
    	Teksty[112] = "JUEGO PARA NIÑOS";
    	Teksty[113] = "BUEN TRABAJO";
    	Teksty[114] = "FRANCOTIRADOR" ;
    	Teksty[115] = "DESTRUCTOR DE ALIENS";
    	Teksty[116] = "UNA MANERA ESTÚPIDA DE MORIR";
    	Teksty[117] = "MI HÉROE";
    	Teksty[118] = "TECLEO RÁPIDO";
    	Teksty[119] = "TRITURADORA MONSTRUO";
    	Teksty[120] = "PELIGRO";
    	Teksty[121] = "¡NOQUEA!";
    	Teksty[122] = "LOCO POR APLASTAR";
    	Teksty[123] = "FIEBRE DEL ORO";
    	Teksty[124] = "BOMBARDEADOR LOCO";
    	Teksty[125] = "LLANTAS ARDIENTES";
    	Teksty[126] = "DOBLE SUERTE";
    	Teksty[127] = "LA PELEA DEL MEGA-JEFE";
    	Teksty[128] = "CONSEGUIDO";
    	
		Teksty[129] = "5";
		Teksty[130] = "5";
		Teksty[131] = "5";
    	
    	Teksty[132] = "DOBLAMONEDAS ";
    	Teksty[133] = "DUPLICA TUS MONEDAS PARA SIEMPRE";
    	
    	Teksty[134] = "¿QUIERE SALIR DEL JUEGO?";
    	
    	Teksty[135] = "NO TIENES MONEDAS SUFICIENTES!";
    	Teksty[136] = "¿QUIERES ALGO MÁS?";
    	
    	//ACH.
    	Teksty[137] = "LUJO";
    	Teksty[138] = "DESPILFARRO";
    	Teksty[139] = "DE PELÍCULA";
 		Teksty[140] = "EXPERTO EN GRANADAS";
 		Teksty[141] = "EL MOMENTO JUSTO";
 		Teksty[142] = "RECOMPENSA CÓSMICA";
 		Teksty[143] = "ÑAM, ÑAM";
 		Teksty[144] = "CATAPLUM";
 		Teksty[145] = "EL ORO DEL FARAÓN";
 		Teksty[146] = "CONDUCTOR PRECAVIDO";
 		
 		//store 2
 		Teksty[147] = "A DOS MANOS";
 		Teksty[148] = "¡DOS ARMAS SON SIEMPRE MEJOR QUE UNA!";
 		Teksty[149] = "SUPER MEGA PISTOLA LÁSER";
 		Teksty[150] = "¡DALES CAÑA DE LA BUENA!";
 		Teksty[151] = "FARAÓN";
 		Teksty[152] = "¡NO HAY QUIEN TE TOSA!";
 		Teksty[153] = "ASTRONAUTA";
 		Teksty[154] = "ME PARECE QUE LE ERES FAMILIAR A LOS ALIENS";
 		Teksty[155] = "JET PRIVADO";
 		Teksty[156] = "¿ESTÁS CANSADO DE CONDUCIR? ¿POR QUÉ NO USAS EL JET PRIVADO ESTA VEZ?";
 		
    	Teksty[157] = "GRANADA";
    	Teksty[158] = "ENCUENTRA UNA NUEVA FORMA DE GANAR LA BATALLA(PUEDES USAR LAS GRANADAS PARA ATACAR A LOS ENEMIGOS EN LA BASE ALIENÍGENA)";
    	
    	Teksty[159] = "CHALECO ANTIBALAS";
    	Teksty[160] = "REDUCE EL RIESGO DE LESIONES EN UN 50 POR CIENTO";
    	
    	Teksty[161] = "EXCAVADORA";
    	Teksty[162] = "ES HORA DE COMPRAR MAQUINARIA PESADA";
    	
    	Teksty[163] = "TANQUE";
    	Teksty[164] = "UN VEHÍCULO BLINDADO LISTO PARA LA BATALLA";
    	
    	//Buy full game
    	Teksty[165] = "COMPRA EL JUEGO COMPLETO";
    	
    	Teksty[170] = "MIRA ANUNCIOS Y CONSIGUE 500 MONDEDAS"; 
    	Teksty[171] = "MIRAR";
    	Teksty[172] = "DESLIZA HACIA ARRIBA Y ABAJO";
    	Teksty[173] = "PARA SALTAR";
    	Teksty[174] = "DESLIZA A IZQUIERDA Y DERECHA";
    	Teksty[175] = "PARA CAMBIAR DE DIRECCIÓN";
    	
    	//CARS
    	Teksty[176] = "NIÑO RELÁMPAGO";
    	Teksty[177] = "¡SENTIMIENTO DE EMOCIÓN Y LIBERTAD QUE NO CONSEGUIRÁS CON NINGÚN COCHE!";
    	
    	Teksty[178] = "REY DE LA CARRETERA";
    	Teksty[179] = "EL COCHE EQUIPADO CON LA MEJOR TECNOLOGÍA, DISEÑADO PARA LA AVENTURA";
    	
    	Teksty[180] = "AUTOMÁTICA LÁSER";
    	Teksty[181] = "ESTA PISTOLA INCREÍBLEMENTE PRECISA Y COMPLETAMENTE AUTOMÁTICA ES PERFECTA PARA LA CONQUISTA";
    	
    	Teksty[182] = "PODER EXTREMO";
    	Teksty[183] = "ESTA ARMA TIENE UN PODER DESTRUCTIVO DIFÍCIL DE IMAGINAR";
    	
    	Teksty[184] = "FURIA";
    	Teksty[185] = "ARMADO HASTA LOS DIENTES";
    	Teksty[186] = "MUERTE SEGURA";
    	Teksty[187] = "CONDUCTOR TRANQUILO";
    	Teksty[188] = "HORA DE LA COSECHA";
    	Teksty[189] = "VUELO ÉPICO";
    	Teksty[190] = "TIRADOR XTREME";
    	Teksty[191] = "ERES EL REY";
    	Teksty[192] = "OBRAS DE CARRETERA";
    	Teksty[193] = "VENGANZA DEL FARAÓN";
    	
    	Teksty[194] = "RESTAURAR LAS COMPRAS";
    	
	}
	/// <summary>
	/// Polish table on the same index scheme. Several labels contain "\n" to split them over two
	/// lines.
	/// </summary>
	void Text5()
    {
    	
    	Teksty = new string[200];
    	
    	//SceneTXT
    	Teksty[0] = "ZEBRANE MONETY";
    	Teksty[1] = "POKONANY DYSTANS";
    	Teksty[2] = "PUNKTY";
    	Teksty[3] = "OBSZAR";
    	Teksty[4] = "POPRAWIONY";
    	Teksty[5] = "NAJLEPSZY\nWYNIK";
    	Teksty[6] = "REKORDOWY\nDYSTANS";
    	Teksty[7] = "START";
    	Teksty[8] = "DALEJ";
    	Teksty[9] = "WSZYSTKIE ZEBRANE";
    	Teksty[10] = "POWRÓT";
    	Teksty[11] = "DYSTANS:";
    	Teksty[12] = "TRAFIONY";
    	Teksty[13] = "KUP";
    	Teksty[14] = "";
    	Teksty[15] = "";
    	Teksty[16] = "DO ODBLOKOWANIA";
    	Teksty[17] = "WYBIERZ";
    	Teksty[18] = "WYBRANY";
    	Teksty[19] = "UPGRADE";
    	Teksty[20] = "";
    	Teksty[21] = "";
    	Teksty[22] = "BOHATER";
    	Teksty[23] = "BROŃ";
    	Teksty[24] = "AUTA";
    	Teksty[25] = "NARZĘDZIA";
    	Teksty[26] = "BANK";
    	Teksty[27] = "USTAWIENIA";
    	Teksty[28] = "ZGARNIJ";
    	
    	Teksty[29] = "POLUB\nNAS";
    	Teksty[30] = "OBSERWUJ\nNAS";
    	Teksty[31] = "SUBSKRYBUJ";
    	
    	Teksty[32] = "ZASTRZYK\nGOTÓWKI";
    	Teksty[33] = "DUŻA\nKASA";
    	Teksty[34] = "FURA\nPIENIĘDZY";
    	
    	Teksty[35] = "ZAWIERA 20000 MONET";
    	Teksty[36] = "ZAWIERA 50000 MONET";
    	Teksty[37] = "ZAWIERA 500000 MONET";
    	Teksty[38] = "DOSTĘPNE OD";
    	Teksty[39] = "ODBLOKUJ";
    	Teksty[40] = "OK";
    	Teksty[41] = "TAK";
    	Teksty[42] = "NIE ";
    	Teksty[43] = "NA PEWNO?";
    	Teksty[44] = "CAŁY TWÓJ POSTĘP W GRZE ZOSTANIE WYMAZANY";
    	Teksty[45] = "RESETUJ GRĘ";
    	Teksty[46] = "WYBIERZ JĘZYK";
    	
    	Teksty[47] = "OCEŃ GRĘ";
    	Teksty[48] = "INNE NASZE GRY";
    	
    	Teksty[49] = "DŹWIĘKI";
    	Teksty[50] = "MENU";
    	Teksty[51] = "GRAJ";
    	Teksty[52] = "GRA ZATRZYMANA";
    	Teksty[53] = "WCIŚNIJ PRZYCISK GRAJ, ŻEBY POWRÓCIĆ DO ROZGRYWKI";
    	
    	//CHAR
    	Teksty[54] = "NIEWYMUSZONY LUZ";
    	Teksty[55] = "WYGODNIE, Z CHARAKTEREM I ODROBINĄ EKSTRAWAGANCJI";
    	
    	Teksty[56] = "W STYLU WIKINGÓW";
    	Teksty[57] = "CZASEM, ŻEBY STAĆ SIĘ NAJPRAWDZIWSZYM WOJOWNIKIEM WYSTARCZY JAKAŚ DOBRA CZAPKA";
    	
    	Teksty[58] = "SZERYF";
    	Teksty[59] = "PRZEJMIJ KONTROLĘ, POWAL PRZECIWNIKA SWOIM AUTORYTETEM";
    	
    	Teksty[60] = "INDIANIN";
    	Teksty[61] = "Z TYM NIESAMOWITYM PIÓROPUSZEM MOŻESZ LICZYĆ NA KOMPLETNĄ DEZORIENTACJĘ WROGICH SIŁ!";
    	
    	Teksty[62] = "ŻABKA";
    	Teksty[63] = "OJEJ, JAK SŁODKO! POZWÓL MI SIĘ UCAŁOWAĆ, MÓJ KSIĄŻĘ!";
    	
    	Teksty[64] = "WEJŚCIE SMOKA";
    	Teksty[65] = "Z TAKIM PRZEBRANIEM KOSMICZNE ZAMIESZANIE W SZEREGACH WROGA MASZ JAK W BANKU";
    	
    	Teksty[66] = "LISEK CHYTRUSEK";
    	Teksty[67] = "CO NAPRAWDĘ MÓWI LIS? HMM!, JEST TYLKO JEDEN SPOSÓB, ŻEBY SIĘ PRZEKONAĆ!";
    	
    	Teksty[68] = "NITRO";
    	Teksty[69] = "POCZUJ WIATR WE WŁOSACH I ZAWROTNĄ PRĘDKOŚĆ, KTÓRA WGNIATA W FOTEL!";
    	
    	Teksty[70] = "CZTEROLISTNA KONICZYNA";
    	Teksty[71] = "ZWIĘKSZ CZĘSTOTLIWOŚC POJAWIANIA SIĘ AMUNICJI PODCZAS WALKI W BAZIE";
    	
    	Teksty[72] = "DODATKOWE ŻYCIE";
    	Teksty[73] = "ZWIĘKSZA ILOŚĆ TWOICH ŻYĆ W GRZE";
    	
    	Teksty[74] = "ODRODZENIE";
    	Teksty[75] = "TO JESZCZE JEDNA SZANSA NA WYGRANIE TEJ WALKI";
    	
    	Teksty[76] = "NALOT Z POWIETRZA";
    	Teksty[77] = "ŚWIETNY SPOSÓB NA POKONANIE WROGA Z BEZPIECZNEJ ODLEGŁOŚCI";
    	
    	Teksty[78] = "PISTOLET";
    	Teksty[79] = "IDEALNY DLA POCZĄTKUJĄCYCH";
    	
    	Teksty[80] = "MAGNUM";
    	Teksty[81] = "NOWY STANDARD BEZPIECZEŃSTWA";
    	
    	Teksty[82] = "MASZYNOWA DESTRUKCJA";
    	Teksty[83] = "GOTOWY DO UŻYCIA ZARAZ PO ROZPAKOWANIU";
    	
    	Teksty[84] = "LASEROWY POSTRACH";
    	Teksty[85] = "NAJNOWSZE OSIĄGNIĘCIE TECHNIKI NA WYCIĄGNIĘCIE RĘKI";
    	
    	Teksty[86] = "JEDNORAZOWE UŻYCIE";
    	
    	Teksty[87] = "SHOTGUN";
    	Teksty[88] = "ŻAWSZE MOŻESZ NA NIM POLEGAĆ";
    	
    	
    	Teksty[89] = "PRZECIĄGNIJ I PRZYTRZYMAJ";
    	Teksty[90] = "ŻEBY POCZUĆ PRAWDZIWĄ PRĘDKOŚĆ";
    	
    	Teksty[91] = "PRZECIĄGNIJ\nW GÓRĘ";
    	Teksty[92] = "ŻEBY SKOCZYĆ";
    	
    	Teksty[93] = "PRZECIĄGNIJ\nW DÓŁ";
    	Teksty[94] = "ŻEBY ZESKOCZYĆ PIĘTRO NIŻEJ";
    	
    	Teksty[95] = "ZOBACZ INTRO";
    	Teksty[96] = "USTAWIENIA";
    	
    	//=============================STORE
    	Teksty[97] = "POJAZDY";
    	Teksty[98] = "ŻÓŁTA PSZCZOŁA";
    	Teksty[99] = "ZAAWANSOWANA TECHNOLOGICZNIE, ORAZ NIEZWYKLE TRUDNA DO ZNISZCZENIA... PRAWDOPODOBNIE NAJGROŹNIEJSZA PSZCZOŁA NA ŚWIECIE.";
    	
    	Teksty[100] = "BŁYSKAWICA";
    	Teksty[101] = "KOCHASZ PRĘDKOŚĆ? TU JEST ODPOWIEDŹ NA TWOJE OCZEKIWANIA";
    	
    	Teksty[102] = "LAND CRASHER";
    	Teksty[103] = "DROGA DO ZATRACENIA W NIEKOŃCZĄCEJ SIĘ DEMOLCE PROWADZI TĘDY";
    	
    	Teksty[104] = "JEDYNY SPRAWIEDLIWY";
    	Teksty[105] = "PRĘDKOŚĆ I MOC W TWOICH RĘKACH";
    	
    	Teksty[106] = "ZNISZCZ ";
    	Teksty[107] = "NADAJNIK";
    	
    	Teksty[108] = "URATUJ";
    	Teksty[109] = "PRZYJACIÓŁ";
    	
    	Teksty[110] = "POKONAJ WROGÓW";
    	Teksty[111] = "ZDOBĄDŹ KLUCZ"; 
    	
    	//==ACHIV
    	Teksty[112] = "DZIECINNIE PROSTE";
    	Teksty[113] = "DOBRA ROBOTA";
    	Teksty[114] = "SNIPER" ;
    	Teksty[115] = "POGROMCA KOSMITÓW";
    	Teksty[116] = "NAJGŁUPSZA ŚMIERĆ";
    	Teksty[117] = "MÓJ BOHATERZE!";
    	Teksty[118] = "SZYBKIE PALCE";
    	Teksty[119] = "MONSTER CRUSHER";
    	Teksty[120] = "UFF, BYŁO BLISKO!";
    	Teksty[121] = "NOKAUT!";
    	Teksty[122] = "CZŁOWIEK DEMOLKA";
    	Teksty[123] = "GORĄCZKA ZŁOTA";
    	Teksty[124] = "ZAPALONY BOMBER";
    	Teksty[125] = "GORĄCE OPONY";
    	Teksty[126] = "PODWÓJNE SZCZĘŚCIE";
    	Teksty[127] = "MEGA BOSS";
    	Teksty[128] = "ZDOBYTE";
    	
		Teksty[129] = "6";
		Teksty[130] = "6";
		Teksty[131] = "6";
    	
    	Teksty[132] = "PODWAJACZ MONET";
    	Teksty[133] = "KAŻDA ZDOBYTA MONETA BĘDZIE LICZONA PODWÓJNIE";
    	
    	Teksty[134] = "NA PEWNO CHCESZ WYJŚĆ Z GRY?";
    	
    	Teksty[135] = "MASZ ZA MAŁO MONET";
    	Teksty[136] = "CHCESZ DOKUPIĆ WIĘCEJ?";
    	
    	//ACH.
    	Teksty[137] = "LUKSUS";
    	Teksty[138] = "EKSTRAWAGANCJA";
    	Teksty[139] = "JAK W FILMIE";
 		Teksty[140] = "GRANATMISTRZ";
 		Teksty[141] = "DOSKONAŁY MOMENT";
 		Teksty[142] = "KOSMICZNY ODLOT";
 		Teksty[143] = "MNIAMI MNIAMI";
 		Teksty[144] = "BUM!";
 		Teksty[145] = "ZŁOTO FARAONÓW";
 		Teksty[146] = "OSTROŻNY JEŹDZIEC";
 		
 		//store 2
 		Teksty[147] = "PODWÓJNA BROŃ";
 		Teksty[148] = "CO DWIE BRONIE TO NIE JEDNA!";
 		Teksty[149] = "MEGA LASER";
 		Teksty[150] = "PODKRĘĆ AKCJĘ W SCENACH WALKI!";
 		Teksty[151] = "FARAON";
 		Teksty[152] = "WYGRYWAJ JAK PRAWDZIWY WŁADCA!";
 		Teksty[153] = "ASTRONAUTA";
 		Teksty[154] = "HMM… MOŻESZ WYDAWAĆ SIĘ TROCHĘ ZNAJOMY DLA KOSMITÓW";
 		Teksty[155] = "PRYWATNY ODRZUTOWIEC";
 		Teksty[156] = "ZMĘCZONY PROWADZENIEM? CO POWIESZ NA PRYWATNY ODRZUTOWIEC TYM RAZEM?";
 		
    	Teksty[157] = "GRANAT";
    	Teksty[158] = "ODKRYJ NOWY SPOSÓB NA WYGRYWANIE BITEW. (GRANATY MOGĄ BYĆ UŻYTE DO ATAKU PODCZAS WALK W BAZACH)";
    	
    	Teksty[159] = "KAMIZELKA KULOODPORNA";
    	Teksty[160] = "ZMNIEJSZA RYZYKO OBRAŻEŃ O POŁOWE";
    	
    	Teksty[161] = "BULDOŻER";
    	Teksty[162] = "POTRZEBUJESZ CIĘŻSZEGO SPRZETU?";
    	
    	Teksty[163] = "CZOŁG PANCERNY";
    	Teksty[164] = "NAJPOTĘŻNIEJSZY, W PEŁNI UZBROJONY POJAZD BOJOWY";
    	
    	//Buy full game
    	Teksty[165] = "KUP PEŁNĄ WERSJĘ GRY";
    	
    	Teksty[170] = "OBEJRZYJ REKLAMĘ I ZGARNIJ 500 MONET"; 
    	Teksty[171] = "OGLĄDAJ";
    	Teksty[172] = "PRZECIĄGNIJ W GÓRĘ LUB W DÓŁ";
    	Teksty[173] = "ŻEBY ZMIENIĆ PIĘTRO";
    	Teksty[174] = "PRZECIĄGNIJ W LEWO LUB PRAWO";
    	Teksty[175] = "ŻEBY ZMIENIĆ KIERUNEK";
    	
    	//CARS
    	Teksty[176] = "DZIECKO BURZY";
    	Teksty[177] = "WOLNOŚĆ I EMOCJE, KTÓRYCH ŻADEN SAMOCHÓD NIE JEST W STANIE CI ZAPEWNIĆ!";
    	
    	Teksty[178] = "KRÓL SZOSY";
    	Teksty[179] = "NAJNOWSZA TECHNOLOGIA STWORZONA BY SPEŁNIĆ TWOJE MOTORYZACYJNE PRAGNIENIA!";
    	
    	Teksty[180] = "HYPER-LASER ";
    	Teksty[181] = "TA NIESAMOWICIE CELNA I W PEŁNI AUTOMATYCZNA BROŃ ZAPEWNI CI POWAŻNĄ PRZEWAGĘ";
    	
    	Teksty[182] = "XTREME POWER";
    	Teksty[183] = "TA BROŃ MA TAK WIELKĄ SIŁĘ, ŻE TRUDNO JĄ SOBIE NAWET WYOBRAZIĆ";
    	
    	Teksty[184] = "WŚCIEKŁOŚĆ";
    	Teksty[185] = "UZBROJONY PO ZĘBY";
    	Teksty[186] = "DZIEŃ SĄDU";
    	Teksty[187] = "NIEPOSKROMIONY JEŹDZIEC";
    	Teksty[188] = "CZAS ŻNIW";
    	Teksty[189] = "EPICKI LOT";
    	Teksty[190] = "EXTREMALNY STRZELEC";
    	Teksty[191] = "JESTEŚ KRÓLEM";
    	Teksty[192] = "ROBOTY DROGOWE";
    	Teksty[193] = "ZEMSTA FARAONA";
    	
    	Teksty[194] = "PRZYWRÓĆ ZAKUPY";
    	
	}
	/// <summary>
	/// Traditional Chinese table on the same index scheme, selected with FontChinaTrad.
	/// </summary>
	void Text6()
    {
    	
    	Teksty = new string[200];
    	
    	//SceneTXT
    	Teksty[0] = "搜集到的金幣";
    	Teksty[1] = "達到的距離";
    	Teksty[2] = "分數";
    	Teksty[3] = "區域";
    	Teksty[4] = "新紀錄";
    	Teksty[5] = "高分";
    	Teksty[6] = "距離紀錄";
    	Teksty[7] = "開始";
    	Teksty[8] = "商店";
    	Teksty[9] = "金幣總數";
    	Teksty[10] = "返回";
    	Teksty[11] = "距離";
    	Teksty[12] = "連擊";
    	Teksty[13] = "購買";
    	Teksty[14] = "";
    	Teksty[15] = "";
    	Teksty[16] = "可解鎖";
    	Teksty[17] = "裝備";
    	Teksty[18] = "已裝備";
    	Teksty[19] = "升級";
    	Teksty[20] = "";
    	Teksty[21] = "";
    	Teksty[22] = "人物";
    	Teksty[23] = "武器";
    	Teksty[24] = "汽車";
    	Teksty[25] = "用具";
    	Teksty[26] = "獲得金幣";
    	Teksty[27] = "設定";
    	Teksty[28] = "取得它";
    	
    	Teksty[29] = "喜歡我們";
    	Teksty[30] = "跟隨我們";
    	Teksty[31] = "訂閱";
    	
    	Teksty[32] = "小型硬幣包";
    	Teksty[33] = "大型硬幣包";
    	Teksty[34] = "超大型硬幣包";
    	
    	Teksty[35] = "給你20000枚硬幣";
    	Teksty[36] = "給你50000枚硬幣";
    	Teksty[37] = "給你500000枚硬幣";
    	Teksty[38] = "可從取得";
    	Teksty[39] = "解鎖";
    	Teksty[40] = "好的";
    	Teksty[41] = "是";
    	Teksty[42] = "不是";
    	Teksty[43] = "你確定嗎？";
    	Teksty[44] = "你所有的成就都會被刪除";
    	Teksty[45] = "刪除所有資料";
    	Teksty[46] = "選擇語言";
    	
    	Teksty[47] = "給APP評分";
    	Teksty[48] = "其他遊戲";
    	
    	Teksty[49] = "音頻";
    	Teksty[50] = "功能選項";
    	Teksty[51] = "繼續";
    	Teksty[52] = "暫停";
    	Teksty[53] = "準備好時請按繼續";
    	
    	//CHAR
    	Teksty[54] = "平常的樣子";
    	Teksty[55] = "以本季最流行的髮型來建立你的自信";
    	
    	Teksty[56] = "維京頭盔";
    	Teksty[57] = "戴上這頂銅盔，讓自己變成一個強的有力的維京海盜";
    	
    	Teksty[58] = "警長";
    	Teksty[59] = "這是讓你瞬間充滿權威的最好方法之一";
    	
    	Teksty[60] = "印第安人";
    	Teksty[61] = "用這個華麗的頭飾讓你的敵人嚇一大跳！";
    	
    	Teksty[62] = "青蛙";
    	Teksty[63] = "哇！真是超級可愛！讓我吻吻你，我的王子";
    	
    	Teksty[64] = "中國龍帽";
    	Teksty[65] = "改善運氣最好的方法";
    	
    	Teksty[66] = "狐狸帽子";
    	Teksty[67] = "狐狸說什麼呢？只有一個方法可以找到答案！";
    	
    	Teksty[68] = "氮氣加速";
    	Teksty[69] = "給你額外的速度，讓你的車輛如火箭般噴射前進";
    	
    	Teksty[70] = "四葉草";
    	Teksty[71] = "在外星人基地的戰鬥中，增加彈藥包的頻率";
    	
    	Teksty[72] = "額外的生命";
    	Teksty[73] = "增加你的壽命";
    	
    	Teksty[74] = "復活";
    	Teksty[75] = "再給你一次贏得那場戰鬥的機會";
    	
    	Teksty[76] = "空襲";
    	Teksty[77] = "使用這種武器從遠處將敵人擊退";
    	
    	Teksty[78] = "槍支";
    	Teksty[79] = "最適合初學者的槍 ";
    	
    	Teksty[80] = "馬格南左輪手槍";
    	Teksty[81] = "可信度極高，創下新標準";
    	
    	Teksty[82] = "機關槍";
    	Teksty[83] = "準備盡情搖滾吧";
    	
    	Teksty[84] = "光束槍";
    	Teksty[85] = "這是高科技軍事武器的最終演化成果";
    	
    	Teksty[86] = "單次使用";
    	
    	Teksty[87] = "霰彈槍";
    	Teksty[88] = "這是一把可以賭上自己生命的搶";
    	
    	
    	Teksty[89] = "滑動並按住";
    	Teksty[90] = "以大幅提升速度";
    	
    	Teksty[91] = "手指向上滑動";
    	Teksty[92] = "汽車跳至上層地板";
    	
    	Teksty[93] = "手指向下滑動";
    	Teksty[94] = "汽車跳至下層地板";
    	
    	Teksty[95] = "播放遊戲介紹";
    	Teksty[96] = "設定";
    	
    	//=============================STORE
    	Teksty[97] = "交通工具";
    	Teksty[98] = "黃色蜜蜂";
    	Teksty[99] = "採用極為先進的科技，不易撞車。恐怕是全世界上最危險的蜜蜂";
    	
    	Teksty[100] = "閃電";
    	Teksty[101] = "你喜愛速度的快感嗎？這輛高速汽車正適合你";
    	
    	Teksty[102] = "野地衝鋒車";
    	Teksty[103] = "用這輛強而有力的車輛粉碎、摧毀一切";
    	
    	Teksty[104] = "正義";
    	Teksty[105] = "加速並摧毀道路上的一切障礙。巨大的潛力等你發揮";
    	
    	Teksty[106] = "摧毀";
    	Teksty[107] = "發射機";
    	
    	Teksty[108] = "救援";
    	Teksty[109] = "朋友";
    	
    	Teksty[110] = "擊敗敵人";
    	Teksty[111] = "取得鑰匙"; 
    	
    	//==ACHIV
    	Teksty[112] = "易如反掌";
    	Teksty[113] = "做得好";
    	Teksty[114] = "狙擊手" ;
    	Teksty[115] = "外星人的剋星";
    	Teksty[116] = "愚蠢的死法";
    	Teksty[117] = "我的英雄";
    	Teksty[118] = "靈活的手指";
    	Teksty[119] = "怪物碾碎機";
    	Teksty[120] = "危險";
    	Teksty[121] = "擊倒！";
    	Teksty[122] = "破壞狂人";
    	Teksty[123] = "狂熱現金";
    	Teksty[124] = "瘋狂轟炸機";
    	Teksty[125] = "極速輪胎";
    	Teksty[126] = "雙倍的運氣";
    	Teksty[127] = "巨型BOSS戰";
    	Teksty[128] = "完成";
    	
		Teksty[129] = "$1.99";
		Teksty[130] = "$4.99";
		Teksty[131] = "$19.99";
    	
    	Teksty[132] = "金幣加倍机";
    	Teksty[133] = "金幣永遠加倍";
    	
    	Teksty[134] = "你確定要退出嗎？";
    	
    	Teksty[135] = "沒有足夠的金幣";
    	Teksty[136] = "想要更多金幣？";
    	
    	//ACH.
    	Teksty[137] = "豪華";
    	Teksty[138] = "奢侈";
    	Teksty[139] = "電影場景";
 		Teksty[140] = "手榴彈專家";
 		Teksty[141] = "完美時刻";
 		Teksty[142] = "宇宙獎賞";
 		Teksty[143] = "嗯，嗯，味道不錯";
 		Teksty[144] = "大爆炸";
 		Teksty[145] = "法老的黃金";
 		Teksty[146] = "謹慎的司機";
 		
 		//store 2
 		Teksty[147] = "雙武器";
 		Teksty[148] = "兩個人總比一個強！";
 		Teksty[149] = "超級鐳射槍";
 		Teksty[150] = "活躍戰鬥場面！";
 		Teksty[151] = "法老";
 		Teksty[152] = "像老怪";
 		Teksty[153] = "宇航員";
 		Teksty[154] = "我猜，外星人跟你比較熟悉";
 		Teksty[155] = "私人飛機";
 		Teksty[156] = "厭倦了乘坐車輛？這次為什麼不用私人飛機呢？";
 		
    	Teksty[157] = "手榴彈";
    	Teksty[158] = "尋找贏得戰鬥的新方式。（手榴彈可以用來攻擊外星人基地的敵人）";
    	
    	Teksty[159] = "防彈背心";
    	Teksty[160] = "使傷害風險降低50%";
    	
    	Teksty[161] = "推土機";
    	Teksty[162] = "準備購買一些重型設備嗎？";
    	
    	Teksty[163] = "坦克";
    	Teksty[164] = "最強大的裝甲作戰車輛";
    	
    	//Buy full game
    	Teksty[165] = "購買完整版遊戲";
    	
    	Teksty[170] = "觀看廣告並獲得500個金幣"; 
    	Teksty[171] = "觀看";
    	Teksty[172] = "上下滑動";
    	Teksty[173] = "來跳動";
    	Teksty[174] = "左右滑動";
    	Teksty[175] = "改變方向";
    	
    	//CARS
    	Teksty[176] = "雷霆之子";
    	Teksty[177] = "沒有任何其他汽車可以提供的真實自由和刺激感！";
    	
    	Teksty[178] = "公路之王";
    	Teksty[179] = "充滿尖端技術的汽車，專為探險而設計";
    	
    	Teksty[180] = "全自動超級鐳射槍";
    	Teksty[181] = "這個超級精准和全自動的槍支已經準備好主宰一切了";
    	
    	Teksty[182] = "極限能量";
    	Teksty[183] = "該武器破壞力如此之強，甚至令人難以想像";
    	
    	Teksty[184] = "暴怒";
    	Teksty[185] = "全副武裝";
    	Teksty[186] = "世界末日";
    	Teksty[187] = "逍遙騎士";
    	Teksty[188] = "收穫時刻";
    	Teksty[189] = "史詩級飛行";
    	Teksty[190] = "極限射手";
    	Teksty[191] = "您就是國王";
    	Teksty[192] = "道路施工";
    	Teksty[193] = "法老的復仇";
    	
    	Teksty[194] = "恢復購買";
    	
    	
	}
	
    /// <summary>
    /// Wipes every saved key but keeps the language. The index is copied first, Save.DeleteAll
    /// clears storage, coins and level are zeroed in memory, the store and the billing inventory
    /// are asked to refresh, and then the language is written back. Records, the coin-doubler flag
    /// and the audio flags keep their in-memory values.
    /// </summary>
    public void DataDelate()
    {
    	// Local copy taken before the wipe so the language can be restored once the other calls
    	// have run.
    	int tempJeJezyk = WybranyJezyk; 
    	
    	Save.DeleteAll();
        
        // Goes through the static instance, which equals this only while this object is the one
        // most recently awoken.
        instance.TotalCoins = 0;
        instance.LewelAchieved = 0;
        
        // Run after coins and level are zeroed, so whatever that call reads sees the reset values.
        StoreManager.instance.JesliPierwszyRaz();
        
        // The inventory is queried only when BilingSuported is true, which keeps the call off
        // platforms where billing is not available.
        if(Reklamy.instance.BilingSuported)
	        {
	        Reklamy.instance.queryInventory();
	        }
        
        WybranyJezyk = tempJeJezyk;
    	// Writing the key again puts the language back into storage, the one saved value that
    	// survives DeleteAll.
    	Save.SaveInt("WybranyJezyk", WybranyJezyk);
    
    }
	
    /// <summary>
    /// Set by ZaslonkiOn outside the menu scene and never cleared in this class, so once set,
    /// ZaslOff leaves Zaslonki[0] active for the rest of this object's life.
    /// </summary>
    public bool Quiting;
    
    /// <summary>
    /// Menu swap: loads the three menu atlases first, then detaches and unloads the four game
    /// atlases, so old and new textures are briefly both in memory.
    /// </summary>
    void LoadTextury()
    {
    	MAtlasMenu.mainTexture = Resources.Load("AtlaMenu") as Texture2D;
    	MAtlasMenu2.mainTexture = Resources.Load("AtlaMenu2") as Texture2D;
    	MAtlasMenuTlo.mainTexture = Resources.Load("AtlasMenuTlo") as Texture2D;
    	
    	// The textures are read into locals before the materials are nulled, because after nulling
    	// the material no longer holds a reference to pass to UnloadAsset.
    	Texture t1 = GAtlas01.mainTexture;
    	Texture t2 = GAtlas02.mainTexture;
    	Texture t3 = GAtlas03.mainTexture;
    	Texture t4 = GAtlas04.mainTexture;
    	GAtlas01.mainTexture = null;
    	GAtlas02.mainTexture = null;
    	GAtlas03.mainTexture = null;
    	GAtlas04.mainTexture = null;
    	Resources.UnloadAsset(t1);
	    Resources.UnloadAsset(t2);
	    Resources.UnloadAsset(t3);
	    Resources.UnloadAsset(t4);
    	
    	// UnloadUnusedAssets then frees anything else no longer referenced, and GC.Collect runs a
    	// managed collection straight after.
    	Resources.UnloadUnusedAssets();
    	System.GC.Collect();
    }
    /// <summary>
    /// Reverse of LoadTextury for game scenes, done in the opposite order: the menu atlases are
    /// released and unused assets collected before the game atlases are loaded, which keeps both
    /// sets from being resident together.
    /// </summary>
    void UnloadTextury()
    {
    	Texture t1 = MAtlasMenu.mainTexture;
    	Texture t2 = MAtlasMenu2.mainTexture;
    	Texture t3 = MAtlasMenuTlo.mainTexture;
    	MAtlasMenu.mainTexture = null;
    	MAtlasMenu2.mainTexture = null;
    	MAtlasMenuTlo.mainTexture = null;
	    Resources.UnloadAsset(t1);
	    Resources.UnloadAsset(t2);
	    Resources.UnloadAsset(t3);
    	
    	Resources.UnloadUnusedAssets();
    	System.GC.Collect();
    	
    	// Each load gives null if the path is missing or is not a Texture2D, leaving that material
    	// without a texture.
    	GAtlas01.mainTexture = Resources.Load("atlasbg") as Texture2D;
    	GAtlas02.mainTexture = Resources.Load("atlasG") as Texture2D;
    	GAtlas03.mainTexture = Resources.Load("atlasTloGra") as Texture2D;
    	GAtlas04.mainTexture = Resources.Load("AtlaNguiMy") as Texture2D;
    }
    /// <summary>
    /// Menu atlas materials; their textures are assigned by LoadTextury and cleared by
    /// UnloadTextury.
    /// </summary>
    public Material MAtlasMenu2;
    public Material MAtlasMenu;
    public Material MAtlasMenuTlo;
    
    /// <summary>
    /// Game atlas materials; LoadTextury and UnloadTextury handle all four, while UnloadAll
    /// releases only the first three.
    /// </summary>
    public Material GAtlas01;
    public Material GAtlas02;
    public Material GAtlas03;
    public Material GAtlas04;
    
	/// <summary>
	/// Objects switched off by ZaslonkiOn in the menu scene as the shutters close; nothing in this
	/// class switches them back on.
	/// </summary>
	public Transform[] PartkleInt;
    /// <summary>
    /// Closes the shutters. In the menu it hides the PartkleInt objects; elsewhere it sets Quiting
    /// so the next ZaslOff keeps Zaslonki[0] visible. It then starts two half-second tweens that
    /// bring Zaslonki[1] to y = -10 and Zaslonki[2] to y = 10.
    /// </summary>
    public void ZaslonkiOn()
    {
    	
    	if(Application.loadedLevel == 0)
		{
			 foreach(Transform t in PartkleInt)
			{
    			t.gameObject.SetActive(false);
			}
		}
		else
		{
			Quiting = true;
		}
    	
    	
    	// Zaslonki[0] is activated before the panels start moving, so it is visible for the whole
    	// close.
    	Zaslonki[0].gameObject.SetActive(true);
    	// Any running tween from an earlier open or close is destroyed first, so two tweens never
    	// drive the same panel at once.
    	if (tween_1 != null)
    	{
    		tween_1.destroy();	
    	}
    	if (tween_2 != null)
    	{
    		tween_2.destroy();
    	}
    	
    	
    	// Go.defaultEaseType is global GoKit state. It stays QuartInOut for any later tween
    	// elsewhere that does not set its own.
    	Go.defaultEaseType = GoEaseType.QuartInOut;
        // Both targets are local positions, 0.5 seconds each: the first panel ends 10 units below
        // the parent's origin, the second 10 above, 20 units apart.
        tween_1 = Go.to(Zaslonki[1], 0.5f, new GoTweenConfig()
                .localPosition(new Vector3(0f, -10f, 0f))
                );
     	Go.defaultEaseType = GoEaseType.QuartInOut;
        tween_2 = Go.to(Zaslonki[2], 0.5f, new GoTweenConfig()
                .localPosition(new Vector3(0f, 10f, 0f))
                );
    }
    /// <summary>
    /// Releases the first three game atlases and then forces asset and managed collection. GAtlas04
    /// keeps its texture, and the Debug.Log calls before and after mark where the call starts and
    /// ends.
    /// </summary>
    public void UnloadAll()
    {
    	Debug.Log("UnloadAll0");
    	
    	Texture t1 = GAtlas01.mainTexture;
    	Texture t2 = GAtlas02.mainTexture;
    	Texture t3 = GAtlas03.mainTexture;
    	GAtlas01.mainTexture = null;
    	GAtlas02.mainTexture = null;
    	GAtlas03.mainTexture = null;
    	Resources.UnloadAsset(t1);
	    Resources.UnloadAsset(t2);
	    Resources.UnloadAsset(t3);
    	
    	Resources.UnloadUnusedAssets();
    	System.GC.Collect();
    	
    	Debug.Log("UnloadAll1");
    }
    /// <summary>
    /// Opens the shutters. Zaslonki[0] is forced active before the coroutine starts, so it covers
    /// the 0.1-second pause before the panels move.
    /// </summary>
    public void ZaslonkiOff()
    {
    	Zaslonki[0].gameObject.SetActive(true);
		StartCoroutine(ZaslOff());
    }
    /// <summary>
    /// Timeline: old tweens are destroyed at once, the panels start moving after 0.1 s, the 0.5 s
    /// tweens finish at 0.6 s, and Zaslonki[0] is hidden at 1.0 s unless Quiting is set.
    /// </summary>
    IEnumerator ZaslOff()
    {
    	
    	if (tween_1 != null)
    	{
    		tween_1.destroy();	
    	}
    	if (tween_2 != null)
    	{
    		tween_2.destroy();
    	}
    	// The 0.1-second wait runs before any movement, so the closed state is shown for at least
    	// that long.
    	yield return new WaitForSeconds(0.1f);
    	Go.defaultEaseType = GoEaseType.QuartInOut;
       	// Targets of ±800 move the panels far from the ±10 closed positions used by ZaslonkiOn;
       	// the upper panel goes to +800, the lower to -800.
       	tween_1 = Go.to(Zaslonki[1], 0.5f, new GoTweenConfig()
               .localPosition(new Vector3(0f, 800, 0f))
               );
    	Go.defaultEaseType = GoEaseType.QuartInOut;
       	tween_2 = Go.to(Zaslonki[2], 0.5f, new GoTweenConfig()
               .localPosition(new Vector3(0f, -800f, 0f))
               );
        // The 0.9-second wait outlasts the 0.5-second tween by 0.4 s, so Zaslonki[0] is hidden
        // only after the panels have stopped.
        yield return new WaitForSeconds(0.9f);
        // Quiting is set only by ZaslonkiOn outside the menu scene. When it is set, Zaslonki[0]
        // stays active after the shutters open, and nothing clears it again.
        if (!Quiting)
        {
        	Zaslonki[0].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Optional: VKupione does nothing while this is unassigned.
    /// </summary>
    public Transform VObj;
    /// <summary>
    /// Starts the marker animation only when VObj is set; a call with no VObj is ignored without an
    /// error.
    /// </summary>
    public void VKupione()
    {
    	
    	if (VObj != null)
    	{
    	StartCoroutine(VKupioneE());
    	}
    }
    /// <summary>
    /// Shows VObj at full size, holds it for one second, shrinks it to 0.01 over 0.2 s, then hides
    /// it 0.3 s later. The null checks after each wait skip the remaining steps if VObj was
    /// destroyed or cleared in the meantime.
    /// </summary>
    IEnumerator VKupioneE()
    {
    	VObj.gameObject.SetActive(true);
    	VObj.transform.localScale = new Vector3(1f, 1f, 1f);
    	// This global ease remains BackIn for later tweens elsewhere, and becomes Linear after
    	// the shrink step.
    	Go.defaultEaseType = GoEaseType.BackIn;
    	
    	// The tween's target equals the scale just set, 1, so the object stays at full size for
    	// this 0.9-second step.
    	Go.to(VObj, 0.9f, new GoTweenConfig()
                         .scale(new Vector3(1f, 1f, 1f), false)
                         );
        
        yield return new WaitForSeconds(1f);
        if (VObj != null)
        {
        	// Scale is reset to 1 before shrinking, so the shrink always starts from full size.
        	VObj.transform.localScale = new Vector3(1f, 1f, 1f);
        	Go.defaultEaseType = GoEaseType.Linear;
        	Go.to(VObj, 0.2f, new GoTweenConfig()
                         .scale(new Vector3(0.01f, 0.01f, 0.01f), false)
                         );
        }
        // The 0.3-second wait outlasts the 0.2-second shrink, so the object is deactivated only
        // after it has reached 0.01 scale.
        yield return new WaitForSeconds(0.3f);
        if (VObj != null)
        {
    		VObj.gameObject.SetActive(false);
    	}
    }
    /// <summary>
    /// Indexed 0 to 2 by ZaslonkiOn and ZaslonkiOff, so three entries are required: 0 is switched
    /// on and off, 1 and 2 are the sliding panels.
    /// </summary>
    public Transform[] Zaslonki;
    /// <summary>
    /// Hold the running panel tweens between calls, so the next open or close can destroy them
    /// before starting new ones.
    /// </summary>
    private GoTween tween_1;
    private GoTween tween_2;
}
