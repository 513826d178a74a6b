/*
 * Runs one play session as a static singleton, and most fields are properties whose setters have
 * side effects on assignment: they update NGUI labels, slide panels with Go tweens, change
 * Time.timeScale, award store stats and unlock achievements. Awake publishes the instance and the
 * colour sets. Start fills ammo, weapons, coins, distance and life through those setters, then
 * resets session statics and fades to background 1. When Life reaches zero, KoniecZycia waits one
 * second and then revives for free, offers a revive window or runs ZamknijWszystko, which saves
 * stats and reloads scene 0. Static events broadcast input, firing, hits, death, background
 * changes and respawns to other scripts.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using PathologicalGames;
using System;

public class Master : MonoBehaviour
{
    public delegate void AxesCont(int InputX);

    /// <summary>
    /// Reset to 0 in Resetowanie; SprawdzCzySprzedacReview offers the revive window only while this
    /// is still 0.
    /// </summary>
    public int IleRazyRevieving = 0;
    /// <summary>
    /// Raised with the same integer by both KeyboardAxesF and P1AxesF, and only when it has
    /// subscribers.
    /// </summary>
    public static event AxesCont InputX;
    public delegate void FireG(bool Fire);
    /// <summary>
    /// Raised by isFire, which always passes true.
    /// </summary>
    public static event FireG Fire;

	public bool JestemMartwy = false;

    //samochod
    public bool JestemSamochodemTemp = false;
    /// <summary>
    /// Runs its whole branch on every assignment, even when the value does not change. Setting true
    /// swaps in the level background, car music and car UI. Setting false restores background 0 and
    /// the weapon UI.
    /// </summary>
    public bool JestemSamochodem
    {
        get { return JestemSamochodemTemp; }
        set
        {
            JestemSamochodemTemp = value;
            if (JestemSamochodemTemp == true)
            {
                // Fades to the level's background index over 0.3 s; ZmianaTlaF stops any colour
                // fade still running first.
                instance.ZmianaTlaF(idTloLewelu, 0.3f);
                // Stops the current clip and drops the reference so UnloadUnusedAssets on the next
                // line can release the old music.
                AudioManager.instance.GetComponent<AudioSource>().Stop();
                AudioManager.instance.GetComponent<AudioSource>().clip = null;

                Resources.UnloadUnusedAssets();
                AudioClip Audio_MusicNormal;
                Audio_MusicNormal = Resources.Load("Audio/Muzyka/Mister_CaponeMP3", typeof(AudioClip)) as AudioClip;

                // The loaded clip goes to MusicSource and also to the manager's own AudioSource
                // below, and both are started.
                AudioManager.instance.MusicSource.clip = Audio_MusicNormal;
                AudioManager.instance.MusicSource.Play();

                Resources.UnloadUnusedAssets();
                AudioManager.instance.GetComponent<AudioSource>().clip = Audio_MusicNormal;
                AudioManager.instance.GetComponent<AudioSource>().Play();

                UtitlesCarUi.gameObject.SetActive(true);
                // Go.defaultEaseType is a global default read when a tween is created, so it is
                // set again before every Go.to.
                Go.defaultEaseType = GoEaseType.Linear;
                // Slides the weapon panel off to x = -200 over 0.9 s; OnComplit1 then deactivates
                // it.
                Go.to(BazaBronUI, 0.9f, new GoTweenConfig()
                    .localPosition(new Vector3(-200, 0, 0))
                    .onComplete(c => OnComplit1())
                    );

                Go.defaultEaseType = GoEaseType.Linear;
                Go.to(UtitlesCarUi, 0.9f, new GoTweenConfig()
                    .localPosition(new Vector3(0, 0, 0))
                );



                Go.defaultEaseType = GoEaseType.Linear;
                Go.to(HolderUtitles.instance.transform, 0.9f, new GoTweenConfig()
                .localPosition(new Vector3(0, 0, 0)));

                Go.defaultEaseType = GoEaseType.Linear;
                Go.to(HolderUtit_Baza.instance.transform, 0.9f, new GoTweenConfig()
                .localPosition(new Vector3(0, -100, 0)));


            }
            else
            {

                // Leaving the car fades back to background 0 and reverses the panel slides.
                instance.ZmianaTlaF(0, 0.2f);

                // Reactivated before the slide-in because OnComplit1 switched it off when the car
                // was entered.
                BazaBronUI.gameObject.SetActive(true);
                Go.defaultEaseType = GoEaseType.Linear;
                Go.to(BazaBronUI, 0.9f, new GoTweenConfig()
                    .localPosition(new Vector3(0, 0, 0))
                );

                Go.defaultEaseType = GoEaseType.Linear;
                Go.to(UtitlesCarUi, 0.9f, new GoTweenConfig()
                    .localPosition(new Vector3(-200, 0, 0))
                    .onComplete(c => OnComplit2())
                    );

                Go.defaultEaseType = GoEaseType.Linear;
                Go.to(HolderUtitles.instance.transform, 0.9f, new GoTweenConfig()
                .localPosition(new Vector3(0, -100, 0)));

                Go.defaultEaseType = GoEaseType.Linear;
                // Tweens to the y = -100 that the line above also targets, over 2.9 s. It works as
                // a delay before OpoznienieHolderBraza brings the holder back to y = 0.
                Go.to(HolderUtit_Baza.instance.transform, 2.9f, new GoTweenConfig()
                .localPosition(new Vector3(0, -100, 0))
                .onComplete(c => OpoznienieHolderBraza())

                );

            }
        }
    }

    /// <summary>
    /// Second half of the delayed slide started in the JestemSamochodem false branch; moves the
    /// holder back to y = 0 over 0.9 s.
    /// </summary>
    private void OpoznienieHolderBraza()
    {
        Go.defaultEaseType = GoEaseType.Linear;
        Go.to(HolderUtit_Baza.instance.transform, 0.9f, new GoTweenConfig()
        .localPosition(new Vector3(0, 0, 0)));
    }
    /// <summary>
    /// Completion handler of the weapon-panel slide-out when entering the car.
    /// </summary>
    void OnComplit1()
    {
        BazaBronUI.gameObject.SetActive(false);
    }
    /// <summary>
    /// Completion handler of the car-panel slide-out when leaving the car.
    /// </summary>
    void OnComplit2()
    {
        UtitlesCarUi.gameObject.SetActive(false);
    }

    public Transform BazaBronUI;
    public Transform UtitlesCarUi;

    public bool KiniecZycia;

    public int CoinsTemp;
    public UILabel[] CoinsLeb;
    /// <summary>
    /// Takes the new total, not a delta; the gain is value - CoinsTemp. FaraonGold gets the gain
    /// before doubling, and YOUARETHEKING gets it after. Example: CoinsTemp 10, set 15 with
    /// DaubleCoin: gain 5 becomes 10, stored total 20, FaraonGold +5, YOUARETHEKING +10.
    /// </summary>
    public int Coins
    {
        set
        {
            if (StoreManager.instance.EquipItems[7] == 2)
            {
                StoreManager.instance.FaraonGold += (value - CoinsTemp);
            }
            if (Org.instance.DaubleCoin)
            {
                int PodwojonyZysk = (value - CoinsTemp) * 2;
                value = CoinsTemp + PodwojonyZysk;
            }
            if (LewelSpawn.instance.WybranyCarPlayer == 8 && !LewelSpawn.instance.wBazie)
            {
                StoreManager.instance.YOUARETHEKING += (value - CoinsTemp);
            }
            CoinsTemp = value;
            // With car 4, EPICFLIGHT is overwritten by the current total on each assignment once
            // the total passes 99.
            if (LewelSpawn.instance.WybranyCarPlayer == 4)
            {
                if (CoinsTemp > 99)
                {
                    StoreManager.instance.EPICFLIGHT = CoinsTemp;
                }
            }
            // A non-empty array must hold at least two labels; the second copies the first.
            if (CoinsLeb.Length > 0)
            {
                CoinsLeb[0].text = CoinsTemp.ToString();
                CoinsLeb[1].text = CoinsLeb[0].text;
            }
            // Uses value after any doubling, so a doubled pickup can cross the 5000 threshold for
            // achievement 11.
            if (Org.instance.TotalCoins + value >= 5000)
            {
                if (!StoreManager.instance.AchivZdobyte[11])
                {
                    LewelSpawn.instance.ZdobytyAchivment(11);
                }
            }

        }
        get
        {
            return CoinsTemp;
        }
    }

    public int DystansTemp;
    public UILabel DystLabel;
    /// <summary>
    /// Updates the label and, once the distance passes LewelSpawnSkr.odlegloscDoBazy, sets
    /// spamujBaze on that spawner. Nothing here sets the flag back to false.
    /// </summary>
    public int Dystand
    {
        set
        {
            DystansTemp = value;
            DystLabel.text = DystansTemp.ToString();
            if (Dystand > LewelSpawnSkr.odlegloscDoBazy)
            {
                LewelSpawnSkr.spamujBaze = true;
            }
        }
        get
        {
            return DystansTemp;
        }
    }




    public UISprite NitroPrel;
    public float NitroTemp;
    /// <summary>
    /// A positive value shows side panel 0 and sets the bar fill to Nitro / NitroAmount, e.g. 50 /
    /// 100 = 0.5. Zero or less empties the bar, plays the whip sound and slides the panel out; this
    /// repeats on every non-positive assignment.
    /// </summary>
    public float Nitro
    {
        get
        {
            return NitroTemp;
        }
        set
        {
            NitroTemp = value;
            if (Nitro > 0)
            {
                // The panel is repositioned only when it was hidden, so a refill during use does
                // not snap it back.
                if (!UtitlesSide[0].activeSelf)
                {
                    UtitlesSide[0].SetActive(true);
                    UtitlesSide[0].transform.localPosition = Vector3.zero;
                    // The first nitro ever shown closes any open window and opens tutorial 2. Tut2
                    // is saved so this happens only once.
                    if(!StoreManager.instance.Tut2)
                    {
                        StoreManager.instance.Tut2 = true;
                        Save.SaveBool("Tut2", true);
                        ZamknijOkna();
                        PokazTut2();
                    }
                }
                NitroPrel.fillAmount = Nitro / NitroAmount;
            }
            else
            {
                NitroPrel.fillAmount = 0;
                AudioManager.instance.Audio4S(Audio_WhipDown, 1);
                Go.defaultEaseType = GoEaseType.Linear;
                Go.to(UtitlesSide[0].transform, 0.9f, new GoTweenConfig()
                    .localPosition(new Vector3(-100, 0, 0))
                    .onComplete(c => WylaczUtitles(0))
                    );

            }


        }
    }

    /// <summary>
    /// Position is zeroed after hiding so the next activation does not start from the slid-out x =
    /// -100.
    /// </summary>
    void WylaczUtitles(int i)
    {
        UtitlesSide[i].SetActive(false);
        UtitlesSide[i].transform.localPosition = Vector3.zero;
    }


    /// <summary>
    /// Divisor for the nitro bar fill, i.e. the value treated as a full tank.
    /// </summary>
    public float NitroAmount = 100;
    public GameObject[] UtitlesSide;

    public Vector3 MiejsceBoom;



    public static Master instance;
    public Transform Player;
    public TouchKontrol skrInput;
    public int PointsOdAktywacjiMozliwosciPrzelaczania;
    /// <summary>
    /// Platform transforms whose Collider2D Update switches between solid and trigger depending on
    /// the player's height.
    /// </summary>
    public List<Transform> Pozycje;
    private bool Wstrzymaj = false;
    public Transform wDol;
    /// <summary>
    /// Background index used when the player enters a car.
    /// </summary>
    public int idTloLewelu = 1;
 


    public float wDolSkala = 3;
    /// <summary>
    /// Time scale for normal speed; SlowMo values below it set WSlowMo.
    /// </summary>
    public float NormalTime = 1;



    public LewelSpawn LewelSpawnSkr;



    /// <summary>
    /// Mirror of ColoTla, written by its setter.
    /// </summary>
    public Color ColorTla;
    private Color ColorChmurTemp;
    private Color ColorDrugiegoPlanuT;

    public Color[] ColorZestaw0;
    public Color[] ColorZestaw1;
    public Color[] ColorZestaw2;
    public Color[] ColorZestaw3;
    public Color[] ColorZestaw4;
    public Color[] ColorZestaw5;
    public Color[] ColorZestaw6;
    public Color[] ColorZestaw7;
    public Color[] ColorZestawCar;
    public Color[] MeksykKolory;
    /// <summary>
    /// Filled in Awake with sets 0 to 7 in that order; ColorZestawCar and MeksykKolory are not
    /// added.
    /// </summary>
    public List<Color[]> ZestawColorow;


    /// <summary>
    /// Go's colorProp tweens by property name, so these colours are properties rather than plain
    /// fields.
    /// </summary>
    public Color ColorChmur
    {
        get { return ColorChmurTemp; }
        set
        {
            ColorChmurTemp = value;
        }

    }

    public Color ColorDrugiegoPlanu
    {
        get { return ColorDrugiegoPlanuT; }
        set
        {
            ColorDrugiegoPlanuT = value;
        }
    }



    public float KlawAxes;
    public int P1_Axes;

    public float sila;

    public Transform Coin20;
    public Transform AirStike;
    public Transform StikeRocket;
    public Transform Skrawi1;
    public Transform Skrawi2;
    public Transform Skrawi3;
    public Transform Skrawi4;
    public Transform SkrawiPArtikle;
    public Transform FirePref;
    public Transform BombaFire;
    public Transform Key;
    public Transform powerUp;
    public Transform CoinParticle;
    public Transform PartikleAura;
    public Transform[] Skrawki;
    public Transform Wiezien;

    public Transform MBOdlamki;

    public Transform Rip;

    public Transform Particle_Blyskawica;



    public List<Transform> EnemyList;
    private int idd1 = 0;
    private int idd2 = 0;

    private GoTween TweenCombo;


    public ComboHits ComboHitSkr;
    private int TimeHitsCombo;
    private bool HitsNaliczaj = false;
    public int HitsTemp;
    /// <summary>
    /// Any positive assignment adds 10 ticks (0.5 s at 0.05 s each) to the combo timer, and the
    /// first one starts ComboHitsCount. Three quick hits therefore keep the combo alive for 1.5 s
    /// of scaled time. From 2 hits the counter is shown and pulsed; at 0 or 1 a visible counter
    /// shrinks and HitCombWyl pays out.
    /// </summary>
    public int Hits
    {
        set
        {
            HitsTemp = value;

            if (value > 0)
            {

                if(!HitsNaliczaj)
                {
                    TimeHitsCombo += 10;
                    HitsNaliczaj = true;
                    StartCoroutine(ComboHitsCount());

                }
                else
                {
                    TimeHitsCombo += 10;
                }


            }
            if (value > 1)
            {
                ComboHitSkr.gameObject.SetActive(true);
                // Second argument grows with the combo: 1 + 5 / 5 = 2 at five hits.
                AudioManager.instance.Audio1S(Audio_Coin, 1 + value / 5f);
                ComboHitSkr.Liczba.text = value.ToString();
                // Only one tween may drive the counter, so the previous one is destroyed before
                // the scale is reset and a new pulse starts.
                if (TweenCombo != null)
                {
                    TweenCombo.destroy();
                }
                ComboHitSkr.transform.localScale = new Vector3(1, 1, 1);
                ComboHitSkr.Liczba.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                Go.defaultEaseType = GoEaseType.BackOut;
                TweenCombo = Go.to(ComboHitSkr.Liczba.transform, 0.9f, new GoTweenConfig()
                    .scale(new Vector3(1.7f, 1.7f, 1.7f))
                    );
            }
            else if (ComboHitSkr.gameObject.activeSelf)
            {
                Go.defaultEaseType = GoEaseType.BackIn;

                if (TweenCombo != null)
                {
                    TweenCombo.destroy();
                }

                // Shrinks to 0.1 over 0.2 s; HitCombWyl then hides it and grants the reward.
                TweenCombo = Go.to(ComboHitSkr.transform, 0.2f, new GoTweenConfig()
                    .scale(new Vector3(0.1f, 0.1f, 0.1f))
                    .onComplete(c => HitCombWyl())
                    );
            }
        }
        get
        {
            return HitsTemp;
        }
    }


    public float TLife;
    public delegate void GetHit();
    public static event GetHit getHit;

    public delegate void Zabity();
    public static event Zabity GdyZabity;

    /// <summary>
    /// Only decreases count as hits. With KamiezlkaKul the damage is halved: TLife 100, value 60
    /// gives damage 40, half 20, new life 80. Increases are stored as given. The hit sound plays
    /// only when getHit has subscribers.
    /// </summary>
    public float Life
    {
        get { return TLife; }
        set
        {


            if (TLife > value)
            {
                if (KamiezlkaKul == true)
                {

                    TempLife = (TLife - value) / 2;
                    wynikL = TLife - TempLife;
                    TLife = wynikL;
                }
                else
                    TLife = value;
                if (getHit != null)
                {
                    AudioManager.instance.AudioRandom(Audio_Oberwal[0], Audio_Oberwal[1], Audio_Oberwal[2], 3, 1);
                    getHit();
                }
            }
            else
            {
                TLife = value;
            }
            // KoniecZycia sets KiniecZycia first, so further damage after death does not start it
            // again.
            if (TLife <= 0 && !KiniecZycia)
            {
                StartCoroutine(KoniecZycia());
            }
            // Pushes the final value to the life display, halved damage included.
            Lives.instance.Live = TLife;

        }

    }

    /// <summary>
    /// Scratch values for the halved-damage calculation in Life.
    /// </summary>
    private float TempLife;
    float wynikL;
    /// <summary>
    /// Position in DostepneBronie, not a weapon number; WybranaBron holds the weapon number found
    /// at that position.
    /// </summary>
    public int DostepnaWybranaBron;
    /// <summary>
    /// Owned weapon numbers in ascending order; BronStart always puts weapon 0 first.
    /// </summary>
    public List<int> DostepneBronie;



    /// <summary>
    /// Maps a weapon number to its index in StoreManager.UpgrateItems.
    /// </summary>
    public int[] indexBroniWsklepnie;
    public int WybranaBronT;
    public int[] AmmoTemp;
    public UILabel[] AmmoLabel;
    public GameObject[] AmmoSprite;
    public GameObject[] GunsSprite;
    public bool NieMamZadnejBronii = true;
    /// <summary>
    /// Shows only the selected weapon's gun sprite, plus its ammo sprite and label except for
    /// weapon 0, which never shows ammo. The selection is also passed to the player. Value must be
    /// a valid index into AmmoSprite, AmmoLabel and Ammo.
    /// </summary>
    public int WybranaBron
    {
        set
        {
            WybranaBronT = value;
            for (int i = 0; i < AmmoSprite.Length; i++)
            {
                if (WybranaBronT == i)
                {
                    AmmoSprite[i].SetActive(true);
                    AmmoLabel[i].gameObject.SetActive(true);
                    if (i == 0)
                    {
                        AmmoSprite[i].SetActive(false);
                        AmmoLabel[i].gameObject.SetActive(false);
                    }
                }
                else
                {
                    AmmoSprite[i].SetActive(false);
                    AmmoLabel[i].gameObject.SetActive(false);
                }           
            }
            for (int i = 0; i < GunsSprite.Length; i++)
            {
                if (WybranaBronT == i)
                {
                    GunsSprite[i].SetActive(true);
                }
                else
                {
                    GunsSprite[i].SetActive(false);
                }
            }

            if (PlayerClass.instance != null)
            {
                PlayerClass.instance.RodzajBroni = WybranaBronT;
            }
            AmmoLabel[WybranaBronT].text = Ammo[WybranaBronT].ToString();

        }
        get
        {
            return WybranaBronT;
        }
    }

    /// <summary>
    /// Replaces the whole array and refreshes only the selected weapon's label. AmmoChange writes
    /// single elements through the getter, so it refreshes labels itself.
    /// </summary>
    public int[] Ammo
    {
        set
        {
            AmmoTemp = value;
            AmmoLabel[WybranaBron].text = AmmoTemp[WybranaBron].ToString();
			print ("AmmoLabelWybranaBronT" + WybranaBron+ string.Empty + AmmoTemp[WybranaBron]);
        }
        get
        {
            return AmmoTemp;
        }
    }


    private bool tempSound = true;
    /// <summary>
    /// Publishes the singleton here, before other scripts' Start methods can read Master.instance.
    /// </summary>
    void Awake()
    {
        instance = this;
        ZestawColorow = new List<Color[]>();
        ZestawColorow.Add(ColorZestaw0);
        ZestawColorow.Add(ColorZestaw1);
        ZestawColorow.Add(ColorZestaw2);
        ZestawColorow.Add(ColorZestaw3);
        ZestawColorow.Add(ColorZestaw4);
        ZestawColorow.Add(ColorZestaw5);
        ZestawColorow.Add(ColorZestaw6);
        ZestawColorow.Add(ColorZestaw7);

    }

    /// <summary>
    /// Reset needs StoreManager, Lives and the UI fields ready. The initial background fade then
    /// runs over 0.1 s.
    /// </summary>
    void Start()
    {
        Reset();
        Resetowanie();
        ZmianaTlaF(1, 0.1f);
    }

    /// <summary>
    /// Ammo must be created before BronStart, which writes into it and selects a weapon whose
    /// setter reads it. With CoinsTemp at 0, Coins = 0 is a zero gain.
    /// </summary>
    void Reset()
    {



        Ammo = new int[10];
        BronStart();
        SlowMo = NormalTime;
        Coins = 0;
        Dystand = 0;
        // Life starts at 0, so this counts as an increase and is stored directly without raising
        // getHit.
        Life = Lives.instance.LiveMax;
    }

    /// <summary>
    /// Adds weapon 0, then each weapon 1 to 9 whose upgrade level is above 0, giving it starting
    /// ammo for that level. The last list entry, the highest owned weapon, is selected. Example:
    /// owning 2 and 5 gives [0, 2, 5], position 2, weapon 5.
    /// </summary>
    void BronStart()
    {
        DostepneBronie.Add(0);
        for (int i = 1; i < 10; i++)
        {
            if (StoreManager.instance.UpgrateItems[indexBroniWsklepnie[i]] > 0)
            {
                NieMamZadnejBronii = false;
                DostepneBronie.Add(i);
                Ammo[i] = BronSetupAmmoInt(StoreManager.instance.UpgrateItems[indexBroniWsklepnie[i]]);
				if (i == 1) {
					print (i+ "AAAAAAAAAAAAAAAAAAAAAAAAAAA"+ Ammo [i]+ "AAAAAA" + BronSetupAmmoInt (StoreManager.instance.UpgrateItems [indexBroniWsklepnie [i]])+"oooo"+ StoreManager.instance.UpgrateItems[indexBroniWsklepnie[i]]);
				}
            }
        }
        DostepnaWybranaBron = DostepneBronie.Count - 1;

        WybranaBron = DostepneBronie[DostepnaWybranaBron];
    }

    /// <summary>
    /// Converts an upgrade level to an ammo amount. Levels 1 to 7 give 6 to 60; any other level, 0
    /// included, gives 0.
    /// </summary>
    public int BronSetupAmmoInt(int poziomUpgrate)
    {
        switch (poziomUpgrate)
        {
            case 1:
                return 6;
            case 2:
                return 12;
            case 3:
                return 24;
            case 4:
                return 36;
            case 5:
                return 48;
            case 6:
                return 54;
            case 7:
                return 60;
            default:
                return 0;
        }
    }



    public void isFire() //Wysyla siete ze strzelam
    {
        if (Fire != null)
            Fire(true);
    }

    public void KeyboardAxesF(int x)
    {
        if (InputX != null)
            InputX(x);
    }

    /// <summary>
    /// Unlike KeyboardAxesF, this also stores the last axis in P1_Axes.
    /// </summary>
    public void P1AxesF(int x)
    {
        P1_Axes = x;
        if (InputX != null)
            InputX(x);
    }



    public float SlowMoT;
    /// <summary>
    /// fixedDeltaTime scales with the time scale, so physics keeps the same number of steps per
    /// game second: 0.5 gives 0.01. While paused, timeScale is forced to 0, but SlowMoT and WSlowMo
    /// still record the requested value.
    /// </summary>
    public float SlowMo
    {
        get { return SlowMoT; }
        set
        {
            SlowMoT = value;
            if (value < NormalTime)
            {
                WSlowMo = true;
            }
            else
            {
                WSlowMo = false;
            }
            if (!inPauza)
            {
                Time.timeScale = value;
                Time.fixedDeltaTime = value * 0.02f;
            }
            else
            {
                Time.timeScale = 0;
            }
        }
    }
    public bool KamiezlkaKul = false;
    public bool DajBronTymczasem = false;

    public bool WSlowMo = false;
    private GoTween _tweenSloMo;
    /// <summary>
    /// // SlowMotion(
    /// Do czego wolnic,
    /// z jaka predkoscia wolnic,
    /// jak dlugo wolnic,
    /// jak dlugo mam wychodzic ze slomo)
    /// </summary>
    public void SlowMotion(float TimeToSlow, float _Time, float TimePrzerwa, float TimeWyjscie)
    {


        if (TimeToSlow == 1 && _tweenSloMo != null)
        {

            _tweenSloMo.destroy();
            _tweenSloMo = null;

        }
        if (_tweenSloMo == null)
        {

            Go.defaultEaseType = GoEaseType.Punch;
            _tweenSloMo = Go.to(this, _Time, new GoTweenConfig()
                                .floatProp("SlowMo", TimeToSlow)
                                .onComplete(
                                c => KoniecSlomo(TimePrzerwa, TimeWyjscie))
                                );

        }
    }

    /// <summary>
    /// The tween is cleared before the return trip, so SlowMotion's null check lets that trip
    /// start. A TimeWyjscie of 0 leaves the time scale where it is.
    /// </summary>
    void KoniecSlomo(float TimePrzerwa, float TimeWyjscie)
    {
        _tweenSloMo.destroy();
        _tweenSloMo = null;
        if (TimeWyjscie != 0)
        {
            StartCoroutine(SloMoE(TimePrzerwa, TimeWyjscie));
        }
    }
    IEnumerator SloMoE(float TimePrzerwa, float TimeWyjscie)
    {
        // WaitForSeconds counts scaled time, so the pause lasts longer in real time while the game
        // is slowed.
        yield return new WaitForSeconds(TimePrzerwa);
        SlowMotion(NormalTime, TimeWyjscie, 0, 0);
    }
    /// <summary>
    /// Keys A, Q, W and E set camera zoom and slow motion for testing. Escape opens the pause
    /// window or, when already paused, ends the game.
    /// </summary>
    void Update()
    {
        //Testy
        if (Input.GetKey(KeyCode.A))
        {
            CameraT.instance.Przyblizenie = 16;
        }
        if (Input.GetKey(KeyCode.Q))
        {
            CameraT.instance.Przyblizenie = 10;
        }
        if (Input.GetKey(KeyCode.W))
        {
            CameraT.instance.Przyblizenie = 0;
        }
        if (Input.GetKey(KeyCode.E))
        {
            SlowMo = 0.75f;
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (!inPauza)
            {
                ZamknijOkna();
                Pauza();
            }
            else
            {
                Koniec();
            }
        }
   

        if (Player != null)
        {
            // One-way platforms: solid once the player is more than 1.2 above them, trigger again
            // once they are above the player's y minus 0.1. Example: platform at y 2 becomes solid
            // when the player passes 3.2 and becomes a trigger when the player drops below 2.1.
            // Each entry needs a Collider2D.
            foreach (var item in Pozycje)
            {
                if (Player.position.y - 1.2f > item.position.y && item.GetComponent<Collider2D>().isTrigger == true)
                {
                    item.GetComponent<Collider2D>().isTrigger = false;
                }
                if (item.position.y + 0.1f > Player.position.y && item.GetComponent<Collider2D>().isTrigger == false)
                {
                    item.GetComponent<Collider2D>().isTrigger = true;
                }
            }
        }
    }

    public float Bonus_Score;
    public Vector3 BonusPozycja;
    /// <summary>
    /// Adds the rounded score to Org.Score, not to Coins. Mathf.RoundToInt sends .5 to the even
    /// neighbour, e.g. 2.5 to 2. Score and position are stored before Bonus1 is spawned from the UI
    /// pool.
    /// </summary>
    public void Bonus1Ff(float score, Vector3 poz)
    {
        Bonus_Score = score;
        BonusPozycja = poz;
        Org.Score += Mathf.RoundToInt(score);
        PoolManager.Pools["UI"].Spawn(Bonus1, Vector3.zero, Quaternion.identity);
    }
    public Transform Bonus1;

    public Camera WorldCam;
    public Camera UICAm;

    public Prel[] Preloadry;
    public int idPrel = 0;
    /// <summary>
    /// Cycles idPrel through 0 .. Length - 1 and wraps: with 3 preloaders it goes 0, 1, 2, 0. With
    /// one or none it stays 0.
    /// </summary>
    public void PrelShow()
    {
        if (idPrel >= Preloadry.Length - 1)
        {
            idPrel = 0;
        }
        else
        {
            idPrel++;
        }
    }

    /// <summary>
    /// Finds the platform at exactly this position, using float equality, and turns only the first
    /// match into a trigger.
    /// </summary>
    public void wDolKolWylacz(Vector2 pozz)
    {
        foreach (var item in Pozycje)
        {
            if (item.position.x == pozz.x)
            {
                if (item.position.y == pozz.y)
                {
                    item.GetComponent<Collider2D>().isTrigger = true;
                    StartCoroutine(wDolKolWylaczE(item));
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Removing the platform from Pozycje stops Update from making it solid again for 0.3 s of
    /// scaled time. It is re-added only if still active and not already listed.
    /// </summary>
    IEnumerator wDolKolWylaczE(Transform pozDoWyl)
    {
        Pozycje.Remove(pozDoWyl);
        yield return new WaitForSeconds(0.3f);
        {

            bool JestNaLiscie = false;
            foreach (var item in Pozycje)
            {
                if (item == pozDoWyl)
                {
                    JestNaLiscie = true;
                    break;
                }
            }
            if (pozDoWyl.gameObject.activeSelf == true && JestNaLiscie == false)
            {
                Pozycje.Add(pozDoWyl);
            }
        }
    }


    public TloBg[] TlaBgSkr;
    public Color[] KoloryTlaKam;
    public Color[] KoloryTlaNieba;

    public Color[] KoloryChmur;
    public Color[] KoloryDPlanu;
    public int idWybraneTlo;
    public Transform OdlMetalu;

    /// <summary>
    /// Spawns the effect one unit right of the given point and keeps the scale in wDolSkala.
    /// </summary>
    public void Wdol(Vector2 poz, float Skala)
    {
        wDolSkala = Skala;
        PoolManager.Pools["P"].Spawn(wDol, new Vector2(poz.x + 1, poz.y), Quaternion.identity);
    }

    public void SpamujSkrMetalu(Vector3 Poz, int ilosc)
    {
        StartCoroutine(SpamujSkrMetaluE(Poz, ilosc));
    }
    /// <summary>
    /// Spawns one fragment per frame; an ilosc of 0 or less spawns nothing.
    /// </summary>
    IEnumerator SpamujSkrMetaluE(Vector3 Poz, int ilosc)
    {
        int i = ilosc;

        while (i > 0)
        {
            PoolManager.Pools["P"].Spawn(OdlMetalu, Poz, Quaternion.identity);
            yield return null;
            i--;
        }
    }
    public void SpamujSkr(Vector3 poz)
    {
        PoolManager.Pools["P"].Spawn(SkrawiPArtikle, poz, Quaternion.identity);
    }

    public Color KolorSkrawkow;
    /// <summary>
    /// Random.Range with int bounds excludes the maximum, so indices 0 to 3 are drawn and Skrawki
    /// needs at least four entries.
    /// </summary>
    public void SpamujSkrFiz(Vector3 poz)
    {
        PoolManager.Pools["P"].Spawn(Skrawki[UnityEngine.Random.Range(0, 4)], poz, Quaternion.identity);
        PoolManager.Pools["P"].Spawn(Skrawki[UnityEngine.Random.Range(0, 4)], poz, Quaternion.identity);
        PoolManager.Pools["P"].Spawn(Skrawki[UnityEngine.Random.Range(0, 4)], poz, Quaternion.identity);
        PoolManager.Pools["P"].Spawn(Skrawki[UnityEngine.Random.Range(0, 4)], poz, Quaternion.identity);
    }

    /// <summary>
    /// Waits one frame, puts the hero at the car's exit point and hides the car. Setting
    /// JestemSamochodem to false then swaps the UI and background back.
    /// </summary>
    public IEnumerator SpamujPrzySamoch()
    {
        yield return null;
        Bohater.transform.position = CarControler.instance.OutPoz.position;
        CarControler.instance.Kontener.gameObject.SetActive(false);
        Bohater.SetActive(true);
        JestemSamochodem = false;
    }
    public GameObject Bohater;

    public void OddalNaChwile(float odl)
    {
        StartCoroutine(OddalNaChwileE(odl));
    }

    /// <summary>
    /// Zooms out, and after 1.5 s of scaled time returns the camera zoom to 0.
    /// </summary>
    IEnumerator OddalNaChwileE(float odl)
    {
        CameraT.instance.Przyblizenie = odl;
        yield return new WaitForSeconds(1.5f);
        CameraT.instance.Przyblizenie = 0;

    }
    public static bool BezZwolnienia = false;




    public Transform[] PickUpThings;

    /// <summary>
    /// Clears the Org session statics, sets the distance to the base from the level setup and
    /// re-enables revives for the new run.
    /// </summary>
    private void Resetowanie()
    {


        Resources.UnloadUnusedAssets();
        Org.DystansAchieved = 0;
        Org.CoinsCollected = 0;
        Org.DystansDoBazy = LewelSpawn.instance.OdlegloscDoBazaSetup;
        Org.LewelZdobyty = 0;
        IleRazyRevieving = 0;
        BlokujRevive = false;
    }




    public Transform PartikleOdlamki;
    public Transform PartikleBomba;
    public Transform PartikleKrew;
    public Transform PartikleBigKrew;
    public Transform PartikleKrewFontan;
    public Transform PartikleDymPuff;

    public Transform Bomba;



    /// <summary>
    /// Moves the counter only from 2 hits, the same threshold at which Hits shows it.
    /// </summary>
    public void ComboHitSetup(Vector3 poz)
    {
        if (Hits >= 2)
        {
            OstPoz = poz;
            ComboHitSkr.Ustaw(poz);
        }
    }

    private Vector3 OstPoz;
    int HitsNagroda;
    /// <summary>
    /// Reward per hit is 4, dropping to 3 past level 100 in a car or level 70 on foot. Example: 8
    /// hits on foot at level 50 gives 32. The UI position is mapped through viewport space into the
    /// world camera and shifted 0.6 left for the bonus popup.
    /// </summary>
    private void HitCombWyl()
    {
        ComboHitSkr.gameObject.SetActive(false);
        int CoinNagrody = 0;

        if (JestemSamochodem)
        {
            if (Org.instance.LewelAchieved <= 100)
            {
                CoinNagrody = (HitsNagroda * 4);
            }
            else
            {
                CoinNagrody = (HitsNagroda * 3);
            }
        }
        else
        {
            if (Org.instance.LewelAchieved <= 70)
            {
                CoinNagrody = (HitsNagroda * 4);
            }
            else
            {
                CoinNagrody = (HitsNagroda * 3);
            }
        }

        if (HitsNagroda >= 10)
        {
            if (!StoreManager.instance.AchivZdobyte[9])
            {
                LewelSpawn.instance.ZdobytyAchivment(9);
            }
        }
        Vector3 poscam = UICAm.WorldToViewportPoint(ComboHitSkr.transform.position);
        Vector3 hitCombPoz = WorldCam.ViewportToWorldPoint(poscam);
        Vector3 finalPos = new Vector3(hitCombPoz.x - 0.6f, hitCombPoz.y, 0);
        Bonus1Ff(CoinNagrody, finalPos);
    }

    /// <summary>
    /// Each tick lasts 0.05 s of scaled time. HitsNagroda must be captured before Hits = 0, because
    /// that assignment starts the shrink tween whose completion handler pays out HitsNagroda.
    /// </summary>
    IEnumerator ComboHitsCount()
    {
        while (TimeHitsCombo > 0)
        {
            yield return new WaitForSeconds(.05f);
            TimeHitsCombo--;
        }

        HitsNaliczaj = false;
        HitsNagroda = Hits;
        Hits = 0;




    }

    /// <summary>
    /// Only the "Nitro" name triggers an action here.
    /// </summary>
    public void PowerUp(string nazwa)
    {

        print(nazwa);
        if (nazwa == "Nitro")
        {
            CarControler.instance.PowerUpNitro();
        }
    }



	public bool BlokujRevive;
    private Color ColoTlaKamTemp;
    /// <summary>
    /// Setter forwards the colour to the camera background so the Go colour tween changes it each
    /// frame.
    /// </summary>
    public Color ColoTlaKam
    {
        get { return ColoTlaKamTemp; }

        set
        {
            ColoTlaKamTemp = value;
            Kamera.backgroundColor = ColoTlaKamTemp;
        }
    }
    public Camera Kamera;

#region NiebieTlo
    public delegate void ZmianaTla();
    public static event ZmianaTla zmianaTla;

    private Color ColoTlaTemp;
    /// <summary>
    /// Raises zmianaTla only when the colour actually changes, before storing it. Handlers reading
    /// ColoTla therefore see the previous value. During a fade this fires on every changed frame.
    /// </summary>
    public Color ColoTla
    {
        get { return ColoTlaTemp; }

        set
        {
            if (zmianaTla != null && ColoTlaTemp != value)
            {
                zmianaTla();
            }
            ColoTlaTemp = value;
            ColorTla = ColoTlaTemp;

        }
    }

    private GoTween ZmianaKolTween;
    private GoTween ZmianaKolTween2;



    /// <summary>
    /// id must be a valid index into all four colour arrays. Earlier fades are destroyed first so
    /// two transitions do not write the same properties.
    /// </summary>
    public void ZmianaTlaF(int id, float Timee)
    {
        idWybraneTlo = id;
        foreach (var item in TlaBgSkr)
        {
            item.ZmianaTla(id, Timee);
        }

        if (ZmianaKolTween != null)
        {
            ZmianaKolTween.destroy();
        }

        if (ZmianaKolTween2 != null)
        {
            ZmianaKolTween2.destroy();
        }

        Go.defaultEaseType = GoEaseType.SineIn;
        ZmianaKolTween = Go.to(this, Timee, new GoTweenConfig()
            .colorProp("ColoTlaKam", KoloryTlaKam[id])
            .colorProp("ColorChmur", KoloryChmur[id])
            .colorProp("ColorDrugiegoPlanu", KoloryDPlanu[id])
        );

        Go.defaultEaseType = GoEaseType.SineIn;
        ZmianaKolTween2 = Go.to(this, Timee, new GoTweenConfig()
            .colorProp("ColoTla", KoloryTlaNieba[id])
        );



    }
    #endregion

    /// <summary>
    /// A pickup for a higher weapon number than the current one selects it if owned; otherwise the
    /// current selection is simply reapplied. The ammo added comes from the weapon's upgrade level,
    /// e.g. 24 at level 3.
    /// </summary>
    public void AmmoAdd(int index, int ilosc)
    {
        if (index > DostepneBronie[DostepnaWybranaBron])
        {
            int IteratorInt = 0;
            foreach (var item in DostepneBronie)
            {
                if (item == index)
                {
                    DostepnaWybranaBron = IteratorInt;
                }
                IteratorInt++;
            }
            WybranaBron = DostepneBronie[DostepnaWybranaBron];
        }

        int dodaneAmmo = BronSetupAmmoInt(StoreManager.instance.UpgrateItems[indexBroniWsklepnie[index]]);

        AmmoChange(index, dodaneAmmo);
    }


    /// <summary>
    /// A negative ilosc spends ammo; only that weapon's label is refreshed.
    /// </summary>
    public void AmmoChange(int index, int ilosc)
    {

        Ammo[index] = Ammo[index] + ilosc;
        AmmoLabel[index].text = AmmoTemp[index].ToString();

    }

    public void ZmienBronBoBrakAmmo()
    {
        StartCoroutine(ZmienBronBoBrakAmmoT());

    }
    /// <summary>
    /// Steps backward through the owned list, one step per frame and wrapping at the start. It
    /// skips weapons with no ammo and stops at position 0 or at a weapon with ammo, making at most
    /// Count attempts. Example: [0, 2, 5] at weapon 5 checks weapon 2 and selects it if loaded,
    /// else reaches position 0.
    /// </summary>
    IEnumerator ZmienBronBoBrakAmmoT()
    {

        int idNaLiscie = 0;

        int pozostaleProby = DostepneBronie.Count;


        idNaLiscie = DostepnaWybranaBron;
        while (pozostaleProby > 0)
        {
            yield return null;
            if (idNaLiscie - 1 >= 0)
            {
                idNaLiscie--;
            }
            else
            {
                idNaLiscie = DostepneBronie.Count - 1;
            }
            if (Ammo[DostepneBronie[idNaLiscie]] <= 0 && idNaLiscie != 0)
            {
                print("DostepneBronie[NowaWybrama]" + DostepneBronie[idNaLiscie]);
                pozostaleProby--;

            }
            else
            {
                break;
            }


        }




        // If the search ended on an empty weapon, it falls back to list position 0, weapon 0.
        if (Ammo[DostepneBronie[idNaLiscie]] <= 0)
        {
            idNaLiscie = 0;
        }


        DostepnaWybranaBron = idNaLiscie;
        WybranaBron = DostepneBronie[idNaLiscie];

    }

    /// <summary>
    /// Manual switch: moves one position backward and wraps to the last entry, e.g. from weapon 0
    /// in [0, 2, 5] to weapon 5.
    /// </summary>
    public void ZmianaBroni()
    {
        int NowaWybrama = 0;
        NowaWybrama = DostepnaWybranaBron;

        if (NowaWybrama - 1 >= 0)
        {
            NowaWybrama = NowaWybrama - 1;
        }
        else
        {
            NowaWybrama = DostepneBronie.Count - 1;
        }

        DostepnaWybranaBron = NowaWybrama;

        WybranaBron = DostepneBronie[NowaWybrama];
        print("NowaWybrama" + NowaWybrama);



    }

    /// <summary>
    /// Sets the death flag first so the Life setter cannot start this twice. Subscribers and the
    /// car are told of the death, then after one second of scaled time the revive options are
    /// checked.
    /// </summary>
    public IEnumerator KoniecZycia()
    {

        KiniecZycia = true;
        if (GdyZabity != null)
        {
            GdyZabity();
        }
        if (JestemSamochodem && CarControler.instance != null)
        {
            CarControler.instance.GdyZabity();

        }

        yield return new WaitForSeconds(1);

        SprawdzCzyMaszZycie();
    }

    /// <summary>
    /// Single-use item 0 grants a free revive and is consumed and saved immediately; without it the
    /// revive offer or game end follows.
    /// </summary>
    void SprawdzCzyMaszZycie()
    {

        if (!StoreManager.instance.SingleUseIrems[0])
        {
            SprawdzCzySprzedacReview();
        }
        else
        {
            Revieving();
            StoreManager.instance.SingleUseIrems[0] = false;
            Save.SaveBoolArray("SingleUseIrems", StoreManager.instance.SingleUseIrems);
        }


    }
    /// <summary>
    /// The revive window is offered only before any revive in this run and when BlokujRevive is
    /// off; otherwise the run ends.
    /// </summary>
    void SprawdzCzySprzedacReview()
    {
        if (IleRazyRevieving == 0 && !BlokujRevive)
        {
            ButtonReviev();
        }
        else
        {
			Koniec ();
        }
    }


    public void Revieving()
    {

        if (JestemSamochodem)
        {

            StartCoroutine(SpamujSamochod());
        }
        else if (!JestemSamochodem)
        {

            StartCoroutine(SpamujBochatera());

        }
    }

    /// <summary>
    /// The camera is pointed at the last car position 1.5 s before the car prefab, named by the
    /// selected car index, reappears there with effects. One Org revive is used, the death flag
    /// cleared and life refilled.
    /// </summary>
    IEnumerator SpamujSamochod()
    {
        LewelSpawn.instance.PozPlayerStart.position = LewelSpawn.instance.LastPozPlayer;
        CameraT.instance.Target = LewelSpawn.instance.PozPlayerStart;
        
        yield return new WaitForSeconds(1.5f);
        PoolManager.Pools["P"].Spawn(Particle_Blyskawica, LewelSpawn.instance.PozPlayerStart.position, Quaternion.identity);
        AudioManager.instance.Audio4FromString("Piorun", 1, 1);
        AudioManager.instance.Audio4FromString("Churek", 1, 1);
        PoolManager.Pools["P"].Spawn(Master.instance.Bomba, LewelSpawn.instance.PozPlayerStart.position, Quaternion.identity);
        Instantiate(Resources.Load(LewelSpawn.instance.CarPlayerStr[LewelSpawn.instance.WybranyCarPlayer], typeof(GameObject)) as GameObject, LewelSpawn.instance.PozPlayerStart.position, Quaternion.identity);
        Org.instance.revive--;
        KiniecZycia = false;
        instance.Life = Lives.instance.LiveMax;
        CarControler.instance.OdradzaniePoSmierci();
        StartCoroutine(PoczekajKlatke());

    }
    /// <summary>
    /// OdradzaSie is raised at the end of the frame, after the respawned objects have finished this
    /// frame.
    /// </summary>
    IEnumerator PoczekajKlatke()
    {
        yield return new WaitForEndOfFrame();
        if (OdradzaSie != null)
        {
            OdradzaSie();
        }
    }
    /// <summary>
    /// Same sequence as the car respawn, but at the base spawn point: the old player object is
    /// destroyed and Bohater, Player and life are pointed at the new hero.
    /// </summary>
    IEnumerator SpamujBochatera()
    {
        LewelSpawn.instance.PozPlayerStart.position = Baza.instance.PlaySpamPoz.position;
        CameraT.instance.Target = LewelSpawn.instance.PozPlayerStart;
        
        yield return new WaitForSeconds(1.5f);
        PoolManager.Pools["P"].Spawn(Particle_Blyskawica, Baza.instance.PlaySpamPoz.position, Quaternion.identity);
        AudioManager.instance.Audio4FromString("Piorun", 1, 1);
        AudioManager.instance.Audio4FromString("Churek", 1, 1);
        if (PlayerClass.instance != null)
        {
            Destroy(PlayerClass.instance.gameObject);
        }
        Transform NowyBohater = Instantiate(LewelSpawn.instance.BohaterPlayer, Baza.instance.PlaySpamPoz.position, Quaternion.identity);

        instance.Bohater = PlayerClass.instance.gameObject;
        KiniecZycia = false;
        instance.Player = NowyBohater;
        instance.Life = Lives.instance.LiveMax;
        PlayerClass.instance.OdradzaniePoSmierci();


    }

    public delegate void Odradzanie();
    public static event Odradzanie OdradzaSie;
    /// <summary>
    /// Index 0 calls an air strike and 1 fires the tank; any other index does nothing.
    /// </summary>
    public void FireUtitiles(int i)
    {
        if (i == 0)
        {
            AirStrikeF();
        }
        if (i == 1)
        {
            CarControler.instance.FireCzolg();
        }


    }

    public Transform ObiektAirStrike;
    /// <summary>
    /// Works only in a car: counts the strike for stats and spawns it 3 right of and 10 above the
    /// player.
    /// </summary>
    public void AirStrikeF()
    {
        if (JestemSamochodem)
        {
            StoreManager.instance.AreStrikeCount += 1;
            ObiektAirStrike = PoolManager.Pools["P"].Spawn(AirStike, new Vector3(Player.position.x + 3, Player.position.y + 10, 0), Quaternion.identity);

        }

    }

    public bool inPauzaTemp;
    /// <summary>
    /// The flag is stored before SlowMo is set, so SlowMo sees the new state: pausing forces
    /// timeScale 0 and unpausing restores NormalTime. PauzIco swaps the two pause icons.
    /// </summary>
    public bool inPauza
    {
        get { return inPauzaTemp; }
        set
        {
            inPauzaTemp = value;
            if (value == true)
            {
                SlowMo = 0.0001f;
                PauzIco[0].SetActive(true);
                PauzIco[1].SetActive(false);
            }
            else if (value == false)
            {
                SlowMo = NormalTime;
                PauzIco[0].SetActive(false);
                PauzIco[1].SetActive(true);
            }
        }
    }

    public GameObject[] PauzIco;
    public Transform PanelCenterOkno;
    public Transform WindowPauza;
    public Transform WindowTut1;
    public Transform WindowTut2;
    public Transform WinPauzaTemp;

    /// <summary>
    /// Pausing opens the pause window under PanelCenterOkno, remembers the sound setting in
    /// tempSound and mutes. Resuming restores that setting and destroys the tracked window.
    /// </summary>
    public void Pauza()
    {

        AudioManager.instance.Audio1S(instance.Audio_POP, 1);
        if (inPauza)
        {
            Org.instance.WylaczonySound = tempSound;
            inPauza = false;
            if (WinPauzaTemp != null)
            {
                Destroy(WinPauzaTemp.gameObject);

            }

        }
        else
        {
            GameObject clone = Instantiate(WindowPauza.gameObject, PanelCenterOkno.position, Quaternion.identity) as GameObject;
            clone.transform.parent = PanelCenterOkno;
            clone.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            WinPauzaTemp = clone.transform;
            System.GC.Collect();
            tempSound = Org.instance.WylaczonySoundTemp;
            Org.instance.WylaczonySound = true;
            inPauza = true;

        }
        print(inPauza + "inPauza");
    }

    private GoTween twenPauz;



    /// <summary>
    /// Tutorials and the low-money window only slow time rather than pause it. Each is stored in
    /// WinPauzaTemp so ZamknijOkna can close it, replacing any earlier reference.
    /// </summary>
    public void PokazTut1()
    {
        SlowMo = 0.1f;
        GameObject clone = Instantiate(WindowTut1.gameObject, PanelCenterOkno.position, Quaternion.identity) as GameObject;
        clone.transform.parent = PanelCenterOkno;
        clone.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
        WinPauzaTemp = clone.transform;


    }

    public void PokazTut2()
    {
        SlowMo = 0.1f;
        GameObject clone = Instantiate(WindowTut2.gameObject, PanelCenterOkno.position, Quaternion.identity) as GameObject;
        clone.transform.parent = PanelCenterOkno;
        clone.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
        WinPauzaTemp = clone.transform;


    }
    public void PokazTut3()
    {
        SlowMo = 0.1f;
        GameObject prefab = (GameObject)Resources.Load("WinTut2", typeof(GameObject));
        GameObject clone = Instantiate(prefab, PanelCenterOkno.position, Quaternion.identity) as GameObject;
        clone.transform.parent = PanelCenterOkno;
        clone.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
        WinPauzaTemp = clone.transform;
    }
    public void PokazZaMaloKasy()
    {

        SlowMo = 0.02f;
        GameObject prefab = (GameObject)Resources.Load("WindowInKasa", typeof(GameObject));
        GameObject clone = Instantiate(prefab, PanelCenterOkno.position, Quaternion.identity) as GameObject;
        clone.transform.parent = PanelCenterOkno;
        clone.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
        WinPauzaTemp = clone.transform;
    }

    

    /// <summary>
    /// Does nothing unless a window is tracked; otherwise it destroys it, restores normal speed and
    /// clears the pause.
    /// </summary>
    public void ZamknijOkna()
    {
        if (WinPauzaTemp != null)
        {
            Destroy(WinPauzaTemp.gameObject);
            SlowMo = NormalTime;
            inPauza = false;
        }

    }

    /// <summary>
    /// The revive window is not stored in WinPauzaTemp, so ZamknijOkna does not close it, and the
    /// time scale is left unchanged.
    /// </summary>
    public void ButtonReviev()
    {
        GameObject prefab = (GameObject)Resources.Load("Revieve", typeof(GameObject));
        GameObject clone = Instantiate(prefab, PanelCenterOkno.position, Quaternion.identity) as GameObject;
        clone.transform.parent = PanelCenterOkno;
        clone.transform.localScale = new Vector3(1, 1, 1);


    }

    /// <summary>
    /// Time scale is forced to 1 before each 2-second wait, because WaitForSeconds never finishes
    /// at timeScale 0. Achievement 19 needs exactly 100 coins, and 24 needs zero BARRELS after at
    /// least one level. Stats are then saved, session results copied into Org statics, tweens and
    /// Go torn down, and scene 0 loaded.
    /// </summary>
    IEnumerator ZamknijWszystko()
    {
        if (instance.CoinsTemp == 100 && StoreManager.instance.AchivZdobyte != null && !StoreManager.instance.AchivZdobyte[19])
        {
            LewelSpawn.instance.ZdobytyAchivment(19);
            Time.timeScale = 1;
            yield return new WaitForSeconds(2);
        }
        if (StoreManager.instance.BARRELS == 0 && Org.LewelZdobyty > 0 && StoreManager.instance.AchivZdobyte != null && !StoreManager.instance.AchivZdobyte[24])
        {
            LewelSpawn.instance.ZdobytyAchivment(24);
            Time.timeScale = 1;
            yield return new WaitForSeconds(2);
        }
        // Also covers runs where neither achievement branch ran while the game was paused or
        // slowed.
        Time.timeScale = 1;
        Org.instance.ZaslonkiOn();
        if (StoreManager.instance.SingleUseIrems[3])
        {
            StoreManager.instance.SingleUseIrems[3] = false;
            Save.SaveBoolArray("SingleUseIrems", StoreManager.instance.SingleUseIrems);
        }

        Save.SaveInt("IlZabWrogow", StoreManager.instance.IlZabWrogow);
        Save.SaveInt("IleUratowLadies", StoreManager.instance.IleUratowLadies);
        Save.SaveInt("SmashedCars", StoreManager.instance.SmashedCars);
        yield return new WaitForSeconds(0.1f);
        Resources.UnloadUnusedAssets();
        Save.SaveInt("TNTbarrels", StoreManager.instance.TNTbarrels);
        Save.SaveInt("AreStrikeCount", StoreManager.instance.AreStrikeCount);
        Save.SaveInt("NitroCount", StoreManager.instance.NitroCount);
        Save.SaveInt("DUALKill", StoreManager.instance.DUALKill);
        Save.SaveInt("GRENADEExp", StoreManager.instance.GRENADEExp);
        Save.SaveInt("PINATA", StoreManager.instance.PINATA);
        Save.SaveInt("DONATS", StoreManager.instance.DONATS);
        Save.SaveInt("FaraonGold", StoreManager.instance.FaraonGold);
        Save.SaveInt("LAWNMOWERS", StoreManager.instance.LAWNMOWERS);
        Save.SaveInt("HARVESTTIME", StoreManager.instance.HARVESTTIME);
        yield return new WaitForSeconds(0.5f);

        if (JestemSamochodem)
        {
            instance.Pozycje.Clear();
        }

        Resources.UnloadUnusedAssets();
        System.GC.Collect();
        // Read after the waits, so these are the final distance and coin totals of the run.
        Org.DystansAchieved = Dystand;
        Org.CoinsCollected = Coins;
        Org.GameEnd = true;
        Org.DystansDoBazy = LewelSpawn.instance.OdlegloscDoBazaSetup;

        System.GC.Collect();

        Org.instance.UnloadAll();

        Debug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!!");
        Go.killAllTweensWithTarget(Org.instance.Zaslonki[1]);
        Go.killAllTweensWithTarget(Org.instance.Zaslonki[2]);

        Destroy(Go.instance.gameObject);
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Starts the end-of-run sequence; ZamknijWszystko does the saving and loads scene 0.
    /// </summary>
    public void Koniec()
    {


        StartCoroutine(ZamknijWszystko());

    }


    public void BtnClick()
    {
        AudioManager.instance.Audio1S(instance.Audio_POP, 1);

    }




    #region Audio
    public AudioClip Audio_Danke_Facet;
    public AudioClip Audio_Danke_Babka;
    public AudioClip Audio_Coin;
    public AudioClip Audio_Gun1;
    public AudioClip Audio_Explo;
    public AudioClip Audio_BloodHit;
    public AudioClip Audio_Crash;
    public AudioClip Audio_Hit1;
    public AudioClip Audio_Success;
    public AudioClip Audio_WhipDown;
    public AudioClip Audio_WhipFast;
    public AudioClip Audio_Break;
    public AudioClip Audio_GlassBreak;
    public AudioClip Audio_MetalCrash1;

    public AudioClip[] Audio_Oberwal;

    public AudioClip Audio_Boost1;
    public AudioClip Audio_Zebrane;

    public AudioClip Gun_Machine;
    public AudioClip Gun_Ricoszet;
    public AudioClip Audio_Ricoshet2;
    public AudioClip Gun_Bow;
    public AudioClip Gun_Short_Burst;
    public AudioClip Audio_GunReload;
    public AudioClip Audio_DoorClode;

    public AudioClip Audio_Nutka;

    public AudioClip Audio_POP;
    public AudioClip Audio_Metal;
    public AudioClip[] Audio_Hit;
    public AudioClip[] Audio_Odlamki;
    public AudioClip[] Audio_Ryki;

    public AudioClip Audio_GlassClean;
    #endregion

}
