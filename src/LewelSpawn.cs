/*
 * Builds an endless side-scrolling level from pooled segment prefabs and also loads a base scene
 * additively. Start and NowyLewel pick the level's category order and per-category segment counts
 * from the level number. StartSpam then creates the "L" pool, lays four segments end to end and
 * spawns the player car. Each Update in which the player passes the newest segment's midpoint
 * (PozSrodek) either appends a segment at NewStart and despawns the oldest, or loads a base while
 * spamujBaze is set; the next ordinary segment tears that base down. A repeating coroutine moves
 * GodzilaSkr in behind a player whose distance has stalled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class LewelSpawn : MonoBehaviour
{
    /// <summary>
    /// Segment categories; a level consumes them in the order of its chosen Kominaca array, each up
    /// to its D_ count.
    /// </summary>
    public enum Kategoria
    {
        Miasto,
        Droga,
        Bezdroza,
        Cos
    }

    public Master skrMaster;

    public List<Transform> DomyPref;
    public List<Transform> DrogaPref;
    public List<Transform> DrogaBezd;
    public List<Transform> CosPref;


    /// <summary>
    /// Segments still to spawn per category in the current cycle; UstawDlugosciKategori refills
    /// them and SpamujLewel decrements them.
    /// </summary>
    public int D_miasta;
    public int D_drogi;
    public int D_bezDrozy;
    public int D_Cos;

    public Transform PoolLewel;

    public Transform[] Wrogowie;
    public Transform[] WrogoiweBaza;
    public Transform[] Bossy;
    public string[] MegaBossy;
    public string[] CarPlayerStr;
    public int WybranyCarPlayer;
    public Transform BohaterPlayer;
    public int RodzajAmmo;
    public int RodzajAmmoPlayer;
    public int BazaLewel;
    public Transform BazaZespamowana;
    public Transform PozStart;
    public Transform PozPlayerStart;
    private int idDomu = 0;
    private int idDrogi = 0;
    /// <summary>
    /// World position where the next segment spawns; each spawn moves it to the new segment's
    /// Koniec, so segments join end to end.
    /// </summary>
    public Vector3 NewStart;
    /// <summary>
    /// Midpoint of the newest segment; Update spawns the next segment once the player's x passes
    /// it.
    /// </summary>
    public Vector3 PozSrodek;
    public Vector3 PozKoniec;
    public static LewelSpawn instance;
    public List<Transform> DomyZespanowane;
    /// <summary>
    /// Next x the player must pass to add one unit of distance; it advances by 2 each time, giving
    /// one Dystand unit per 2 world units.
    /// </summary>
    public float tempMetr;
    public bool spamujBaze;
    public Godzilla GodzilaSkr;
    /// <summary>
    /// Offset added to the current Dystand to place the base; SetDystans overwrites it for each
    /// level.
    /// </summary>
    public int OdlegloscDoBazaSetup = 25;
    public int odlegloscDoBazy = 20;
    public Transform[] Meble;
    public Transform[] MebleMiasto;

    public Transform[] WiezniowieKomp;
    public Transform[] Wiezniowie;
    public Transform[] MebleWiezien;
    public Transform[] CarScigacze;

    public string[] Ufos;
    public Transform[] Truck;
    public bool KasowanieMiasta;

    public bool wBazie;

    public int OldPietroWrogow;


    public Transform SkrawkiWrog2;

    public Transform[] BazaTut;

    /// <summary>
    /// Parallel to kombinacje: entry n holds the four segment counts (city, road, off-road, other)
    /// used with category order n.
    /// </summary>
    public List<int[]> kombinacjeDlugosc;
    private int LiczbaKatDlugosc;

    public Kategoria[] Kominaca0;
    public Kategoria[] Kominaca1;
    public Kategoria[] Kominaca2;
    public Kategoria[] Kominaca3;
    public Kategoria[] Kominaca4;
    public Kategoria[] Kominaca5;
    public List<Kategoria[]> kombinacje;
    private int LiczbaKategri;
    public List<Kategoria> KategorieLewelu;
    public List<int> DlugoscKategoriLewelu;

    /// <summary>
    /// Every length table holds 20 per category, so only the above-level-10 scaling in
    /// UstawDlugosciKategori changes the counts.
    /// </summary>
    private int[] DlugoscKategori0 = { 20, 20, 20, 20 };
    private int[] DlugoscKategori1 = { 20, 20, 20, 20 };
    private int[] DlugoscKategori2 = { 20, 20, 20, 20 };
    private int[] DlugoscKategori3 = { 20, 20, 20, 20 };
    private int[] DlugoscKategori4 = { 20, 20, 20, 20 };
    private int[] DlugoscKategori5 = { 20, 20, 20, 20 };

    public GameObject KartaLewel;
    public Transform PanelUI;

    /// <summary>
    /// Candidate local end-x values for a gap segment; one is picked at random per gap.
    /// </summary>
    public int[] DlugosciPrzerwMDomami;

    /// <summary>
    /// Set after a gap segment spawns, so the next house draw gives index 3 zero weight; that draw
    /// clears it.
    /// </summary>
    public bool BylaPrzerwa = false;

    /// <summary>
    /// Progress from 0 to 100. Each segment raises it, and the last segment of a city or road run
    /// resets it. Background switches happen only while it is below 100.
    /// </summary>
    public float Trudonosc = 0;

    public Transform AchivKont;

    public List<ParalaksaMini> TloBg;

    public Camera WorldCam;
    public Camera UICam;
    public Vector3 PlayerScreenPoz;
    public Transform PozCoin;

    public int KasaDoPrzekaz;

    /// <summary>
    /// Dystand seen at the previous CoKilkaSekund tick; starting at -100 makes the first tick only
    /// record the value.
    /// </summary>
    private int TemDystans = -100;

    public Vector3 LastPozPlayer;

    /// <summary>
    /// Index of the last house prefab chosen; it gets the higher weight in the next normal draw.
    /// </summary>
    public int OstWybrano = 1;
    /// <summary>
    /// Index of the last CosPref pick, so SpamujCounty never picks the same one twice in a row when
    /// more than one exists.
    /// </summary>
    private int LastHomeCount;

    public AsyncOperation AsyncBaza;
    /// <summary>
    /// True from the start of a base load until KasujBazeJesliJest removes the base, so Update
    /// starts only one load per base.
    /// </summary>
    public bool BazaWczytuje;

    private void Awake()
    {
        wBazie = false;
        instance = this;
        // Index n of kombinacje and kombinacjeDlugosc is chosen by LewelAchieved modulo the list
        // count (6 here), so both lists must be built before Start runs the setup methods.
        kombinacje = new List<Kategoria[]>();
        kombinacje.Add(Kominaca0);
        kombinacje.Add(Kominaca1);
        kombinacje.Add(Kominaca2);
        kombinacje.Add(Kominaca3);
        kombinacje.Add(Kominaca4);
        kombinacje.Add(Kominaca5);
        kombinacjeDlugosc = new List<int[]>();
        kombinacjeDlugosc.Add(DlugoscKategori0);
        kombinacjeDlugosc.Add(DlugoscKategori1);
        kombinacjeDlugosc.Add(DlugoscKategori2);
        kombinacjeDlugosc.Add(DlugoscKategori3);
        kombinacjeDlugosc.Add(DlugoscKategori4);
        kombinacjeDlugosc.Add(DlugoscKategori5);
    }

    // Use this for initialization
    private void Start()
    {
        // Category order and lengths must be set before StartSpam calls SpamujLewel, which reads
        // KategorieLewelu and the D_ counters.
        UstawKolejnoscKategorii();
        UstawDlugosciKategori();
        OdlDoBazy();
       
        NewStart = PozStart.position;
        // Pushes the spawn trigger far ahead, so Update adds no segment until a spawned segment
        // sets the real midpoint.
        PozSrodek.x = 1000;
      
        StartCoroutine(StartSpam());
       
        // Distance counting starts from the player's spawn x.
        tempMetr = PozPlayerStart.position.x;

        GameObject Kl = Instantiate(KartaLewel, Vector3.zero, Quaternion.identity) as GameObject;
        Kl.transform.parent = PanelUI;
        Kl.transform.localPosition = Vector3.zero;
        Kl.transform.localScale = new Vector3(1, 1, 1);

        Trudonosc = 0;

        StartCoroutine(CoKilkaSekund());

    }


  
  

    /// <summary>
    /// Shows the mega-boss bar under PanelUI and starts the camera zoom sequence.
    /// </summary>
    public void MegaBossKarta()
    {
        GameObject GE = Instantiate(Resources.Load("Interface/PasekMegaBoss", typeof(GameObject)),
                             Vector3.zero, Quaternion.identity) as GameObject;
        GE.transform.parent = PanelUI;
        GE.transform.localPosition = Vector3.zero;
        GE.transform.localScale = new Vector3(1, 1, 1);
        StartCoroutine( KameraOddalenie());
    }

    /// <summary>
    /// Sets the CameraT zoom to 11 after one second and back to 0 seven seconds later.
    /// </summary>
    IEnumerator KameraOddalenie()
    {
        yield return new WaitForSeconds(1f);
        CameraT.instance.Przyblizenie = 11;
        yield return new WaitForSeconds(7);
        CameraT.instance.Przyblizenie = 0;
    }




    /// <summary>
    /// Chooses order index LewelAchieved % 6, e.g. level 7 uses Kominaca1. Off-road is dropped
    /// below level 40 and Cos below level 60, so early levels keep only city and road entries.
    /// </summary>
    void UstawKolejnoscKategorii()
    {

        LiczbaKategri = kombinacje.Count;
        print("-----------------Lewel" + Org.instance.LewelAchieved + "-------------------");
        int Wybrano = Org.instance.LewelAchieved % LiczbaKategri;
        KategorieLewelu = new List<Kategoria>();
        foreach (Kategoria k in kombinacje[Wybrano])
        {
            if (k == Kategoria.Bezdroza && Org.instance.LewelAchieved < 40)
            {
                continue;
            }
            if (k == Kategoria.Cos && Org.instance.LewelAchieved < 60)
            {
                continue;
            }
            KategorieLewelu.Add(k);
        }
        print("----------------koniec------------------");


    }


    /// <summary>
    /// Fills DlugoscKategoriLewelu and the D_ counters by position (0 city, 1 road, 2 off-road, 3
    /// other) from the table at LewelAchieved % 6. Above level 10 each length is scaled by 1.5 and
    /// rounded up, so 20 becomes 30. SpamujLewel also calls this when every counter is spent, which
    /// restarts the cycle.
    /// </summary>
    void UstawDlugosciKategori()
    {
        int LiczbaKatDlugosc = kombinacjeDlugosc.Count;
        int Wybrano = Org.instance.LewelAchieved % LiczbaKatDlugosc;
        int Level = Org.instance.LewelAchieved;
        DlugoscKategoriLewelu = new List<int>();
        int Inc = 0;
        foreach (int dlugosc in kombinacjeDlugosc[Wybrano])
        {
            int nowaDlugosc = dlugosc;
            if (Level > 10)
            {
                nowaDlugosc = Mathf.CeilToInt(dlugosc*1.5f);
            }
            DlugoscKategoriLewelu.Add(nowaDlugosc);
            if (Inc == 0)
            {
                D_miasta = DlugoscKategoriLewelu[Inc];
            }
            else if (Inc == 1)
            {
                D_drogi = DlugoscKategoriLewelu[Inc];
            }
            else if (Inc == 2)
            {
                D_bezDrozy = DlugoscKategoriLewelu[Inc];
            }
            else if (Inc == 3)
            {
                D_Cos = DlugoscKategoriLewelu[Inc];
            }

            Inc++;
        }
    }

    /// <summary>
    /// Base placement is the current Dystand plus the level's offset, e.g. Dystand 40 on level 5
    /// gives 40 + 100 = 140.
    /// </summary>
    private void OdlDoBazy()
    {
        SetDystans();
        instance.odlegloscDoBazy = Master.instance.Dystand + instance.OdlegloscDoBazaSetup;
    }

    /// <summary>
    /// Waits until Master has a Player and an input script. The pool must exist before the four
    /// initial segments, and those come before the player car.
    /// </summary>
    private IEnumerator StartSpam()
    {
        while (!skrMaster.Player)
        {
            yield return null;
        }
        while (!skrMaster.skrInput)
        {
            yield return null;
        }

        StworzPoola();
        NewStart = PozStart.position;
        PozSrodek.x = 1000;
        // Four segments are laid ahead so the track extends beyond the start before the player
        // moves.
        SpamujLewel();
        SpamujLewel();
        SpamujLewel();
        SpamujLewel();
        SpamujPlayera();
    }


    /// <summary>
    /// Loads the car prefab named CarPlayerStr[WybranyCarPlayer] from Resources and spawns it at
    /// PozPlayerStart.
    /// </summary>
    public void SpamujPlayera()
    {
        Master.instance.JestemSamochodem = true;
        GameObject PlyTemp = Resources.Load(CarPlayerStr[WybranyCarPlayer], typeof(GameObject)) as GameObject;
        Instantiate(PlyTemp, PozPlayerStart.position, Quaternion.identity);
    }

    /// <summary>
    /// Clones PoolLewel and registers it as pool "L"; every segment spawn and despawn goes through
    /// that name.
    /// </summary>
    public void StworzPoola()
    {
        GameObject po = Instantiate(PoolLewel.gameObject,transform.position,Quaternion.identity)as GameObject;
        po.name = "L";
        PoolManager.Pools.Create("L",po);
    }

    // Update is called once per frame
    private void Update()
    {
        if (skrMaster.Player != null)
        {
            // Round-trips PozCoin through UICam viewport space and flattens z to 0 to get the coin
            // position in UI world space.
            Vector3 TempPozVec = UICam.WorldToViewportPoint(PozCoin.position);
            TempPozVec = UICam.ViewportToWorldPoint(TempPozVec);
            PlayerScreenPoz = new Vector3(TempPozVec.x, TempPozVec.y, 0);

            // One crossing spawns one segment, because the spawn moves PozSrodek to the new
            // segment's midpoint further right.
            if (skrMaster.Player.position.x > PozSrodek.x)
            {
                // Normal case appends a segment and queues removal of the oldest. With spamujBaze
                // set, a base loads instead and nothing is despawned.
                if (!spamujBaze)
                {
                    SpamujLewel();
                   StartCoroutine( KasujLewel());
                }
                else
                {
                    if (!BazaWczytuje)
                        StartCoroutine(SpamujBazeF());
                }
            }

            // One step per frame: player at x 10.5 with tempMetr 10 moves tempMetr to 12 and adds
            // 1 to Dystand, so a fast player catches up over several frames.
            if (skrMaster.Player.position.x > tempMetr)
            {
                tempMetr = tempMetr + 2;
                skrMaster.Dystand = skrMaster.Dystand + 1;
            }
        }
    }

    /// <summary>
    /// Spawns one segment from the first category in KategorieLewelu whose counter is above zero,
    /// then decrements that counter. When every counter is zero it only refills them, so that call
    /// spawns nothing. An empty KategorieLewelu does nothing.
    /// </summary>
    private void SpamujLewel()
    {
        for (int i = 0; i < KategorieLewelu.Count; i++)
        {
            if (KategorieLewelu[i] == Kategoria.Miasto && D_miasta > 0)
            {
                if (Trudonosc < 100)
                {
                    //jesli dojde do 100 to znaczy ze jgodzila juz jest to nie trzeba nic zmieniac
                    if (Master.instance.idWybraneTlo != 1 && !GodzilaSkr.gameObject.activeSelf)
                    {
                        Master.instance.idTloLewelu = 1;
                        Master.instance.ZmianaTlaF(1, 0.3f);
                    }

                    // Integer division: a first length of 20 adds 5 per segment, and 30 adds 3
                    // because 100/30 truncates.
                    Trudonosc += 100 / DlugoscKategoriLewelu[0];
                }

                SpamujDomy();
                D_miasta--;
                break;
            }
            if (KategorieLewelu[i] == Kategoria.Droga && D_drogi > 0)
            {
                if (Trudonosc < 100)
                {
                    if (Master.instance.idWybraneTlo != 1 && !GodzilaSkr.gameObject.activeSelf)
                    {
                        Master.instance.idTloLewelu = 1;
                        Master.instance.ZmianaTlaF(1, 0.3f);
                    }

                    Trudonosc += 100 / DlugoscKategoriLewelu[0];
                }
                SpamujDroge();
                D_drogi--;
                break;
            }
            if (KategorieLewelu[i] == Kategoria.Bezdroza && D_bezDrozy > 0)
            {
                if (Trudonosc < 100)
                {
                    if (Master.instance.idWybraneTlo != 3 && !GodzilaSkr.gameObject.activeSelf)
                    {
                        Master.instance.idTloLewelu = 3;
                        Master.instance.ZmianaTlaF(3,0.3f);
                    }
                    Trudonosc += 100 / DlugoscKategoriLewelu[0];
                }

                SpamujBezdroza();
                D_bezDrozy--;
                break;
            }
            if (KategorieLewelu[i] == Kategoria.Cos && D_Cos > 0)
            {
                if (Trudonosc < 100)
                {
                    if (Master.instance.idWybraneTlo != 1 && !GodzilaSkr.gameObject.activeSelf)
                    {
                        Master.instance.idTloLewelu = 1;
                        Master.instance.ZmianaTlaF(1, 0.3f);
                    }
                    Trudonosc += 100 / DlugoscKategoriLewelu[0];
                }
                SpamujCounty();
                D_Cos--;
                break;
            }
            // Reached only when no earlier category broke out of the loop, i.e. every counter is
            // zero.
            if (i == KategorieLewelu.Count - 1)
            {
                print("nic juz nie ma");
                UstawDlugosciKategori();
            }
        }
    }

    /// <summary>
    /// Weighted pick of a house prefab by index. A normal draw gives the last picked index 70 and
    /// the others 20. After a gap, slots up to index 3 get 70 and index 3 gets 0. Level gating then
    /// zeroes indexes, so DomyPref needs at least four entries.
    /// </summary>
    private void SpamujDomy()
    {
        int[] Hows = new int[DomyPref.Count];
        int[] Weights = new int[DomyPref.Count];

        int inc = 0;
        // Both arrays start as 0..Count-1; Hows stays that way as the choice list.
        foreach (var how in Hows)
        {
            Hows[inc] = inc;
            Weights[inc] = inc;
            inc++;
        }

        inc = 0;
        // Writing elements during foreach over an array is allowed. Each w equals its own index,
        // since only earlier slots have been overwritten.
        foreach (var w in Weights)
        {
            float P1 = 20;
            float P2 = 70;
            float MDom = 20;
            if (!BylaPrzerwa)
            {
                if (w == OstWybrano && w != 3)
                {
                    Weights[inc] = Mathf.CeilToInt(P2);
                }
                else if (w != OstWybrano && w != 3)
                {
                    Weights[inc] = Mathf.CeilToInt(P1);
                } else if (w == 3)
                {
                    Weights[inc] = Mathf.CeilToInt(MDom);   
                }
            }
            else
            {
                if (w == 3)
                {
                    Weights[inc] = 0;
                    // Clearing here makes indexes after 3 use normal weights, e.g. five prefabs
                    // with OstWybrano 1 give [70,70,70,0,20].
                    BylaPrzerwa = false;
                }
                else
                {
                    Weights[inc] = Mathf.CeilToInt(P2);
                }
            }

            inc++;
        }

        // Levels 0–2 allow only index 0, 3–5 exclude indexes 2 and 3, and 6–8 exclude index 2.
        if (Org.instance.LewelAchieved <= 2 )
        {
            
            Weights[1] = 0;
            Weights[2] = 0;
            Weights[3] = 0;

        }

        if (Org.instance.LewelAchieved >= 3 && Org.instance.LewelAchieved < 6)
        {

        
            Weights[2] = 0;
            Weights[3] = 0;
            
            print("homeePrzerwa00000"+Weights[3]);
        }
        if (Org.instance.LewelAchieved >= 6 && Org.instance.LewelAchieved < 9)
        {

        
           Weights[2] = 0;
            
        }

        int HowWhat = ExtRandom<int>.WeightedChoice(Hows, Weights);
        OstWybrano = HowWhat;

        Transform TempMieszkanie = PoolManager.Pools["L"].Spawn(DomyPref[HowWhat], NewStart, Quaternion.identity);

        Home SkH = TempMieszkanie.GetComponent<Home>();

        // Gap segment: its end moves to a random length, Center to half of it and Srodek to 20
        // world units before the end, so the next spawn triggers near the far edge.
        if (SkH.Przerwa)
        {
            

            SkH.Koniec.localPosition = new Vector3(ExtRandom<int>.Choice(DlugosciPrzerwMDomami), SkH.Koniec.localPosition.y,
                SkH.Koniec.localPosition.z);

            SkH.Center.localPosition = new Vector3(SkH.Koniec.localPosition.x / 2, SkH.Center.localPosition.y,
                SkH.Center.localPosition.z);

            SkH.Srodek.position = new Vector3((SkH.Koniec.position.x - 20), SkH.Srodek.position.y,
                SkH.Srodek.position.z);

            SkH.DlugoscPrzerwy = Mathf.CeilToInt(SkH.Koniec.localPosition.x);
            BylaPrzerwa = true;
            

        }
        // Chains the next segment onto this one's end.
        PozSrodek = SkH.Srodek.position;
        NewStart = SkH.Koniec.position;
        DomyZespanowane.Add(TempMieszkanie);


        // idDomu cycles 0 to DomyPref.Count - 1 and wraps back to 0.
        if (idDomu <= DomyPref.Count - 2)
        {
            idDomu++;
        }
        else
        {
            idDomu = 0;
        }



        // The counter is decremented after this call, so 1 here means this is the last city
        // segment of the cycle.
        if (D_miasta <= 1)
        {
            Trudonosc = 0;
         
        }
        // Removes any base once an ordinary segment spawns with spamujBaze cleared.
        KasujBazeJesliJest();

    }

    /// <summary>
    /// Up to level 3 only road index 0 is drawn. From level 4, indexes 0–2 share equal weight and
    /// any higher index keeps weight 0. DrogaPref needs at least three entries.
    /// </summary>
    private void SpamujDroge()
    {
            int[] Weights = new int[DrogaPref.Count];
        if (Org.instance.LewelAchieved <= 3)
        {

            Weights[0] = 100;
            Weights[1] = 0;
            Weights[2] = 0;

        } 
        if (Org.instance.LewelAchieved >= 4)
        {

          
            Weights[0] = 100;
            Weights[1] = 100;
            Weights[2] = 100;

        }
        int[] Hows = new int[DrogaPref.Count];

        int inc = 0;
        for (inc = 0; inc < Hows.Length; inc++)
        {
            Hows[inc] = inc;
        }

        int HowWhat = ExtRandom<int>.WeightedChoice(Hows, Weights);

        Transform TempMieszkanie =PoolManager.Pools["L"].Spawn(DrogaPref[HowWhat], NewStart, Quaternion.identity);

        Home SkH = TempMieszkanie.GetComponent<Home>();
        PozSrodek = SkH.Srodek.position;

        NewStart = SkH.Koniec.position;

        DomyZespanowane.Add(TempMieszkanie);

        // idDrogi wraps from DrogaPref.Count - 1 back to 0, like idDomu.
        if (idDrogi <= DrogaPref.Count - 2)
        {
            idDrogi++;
        }
        else
        {
            idDrogi = 0;
        }

        // Same last-segment check as for city; D_drogi is decremented after this call.
        if (D_drogi <= 1)
        {
            Trudonosc = 0;
        }
        KasujBazeJesliJest();
    }

    /// <summary>
    /// Fixed weights over six off-road prefabs, with index 1 weighted highest. DrogaBezd needs at
    /// least six entries, and any extra entry gets weight 0.
    /// </summary>
    private void SpamujBezdroza()
    {

        int[] Hows = new int[DrogaBezd.Count];
        Hows[0] = 0;
        Hows[1] = 1;
        Hows[2] = 2;
        Hows[3] = 3;
        Hows[4] = 4;
        Hows[5] = 5;
        int[] Weights = new int[DrogaBezd.Count];
        Weights[0] = 20;
        Weights[1] = 70;
        Weights[2] = 30;
        Weights[3] = 30;
        Weights[4] = 30;
        Weights[5] = 30;
        int HowWhat = ExtRandom<int>.WeightedChoice(Hows, Weights);

        Transform TempMieszkanie = PoolManager.Pools["L"].Spawn(DrogaBezd[HowWhat], NewStart, Quaternion.identity);

        Home SkH = TempMieszkanie.GetComponent<Home>();
        PozSrodek = SkH.Srodek.position;

        NewStart = SkH.Koniec.position;

        DomyZespanowane.Add(TempMieszkanie);
        KasujBazeJesliJest();

    }

    /// <summary>
    /// Draws random CosPref indexes until one differs from the previous pick; with a single prefab
    /// it accepts the repeat.
    /// </summary>
    private void SpamujCounty()
    {
        
        int temNumber;
        do
        {
            temNumber = Random.Range(0, CosPref.Count);

        } while (temNumber == LastHomeCount && CosPref.Count > 1);
        LastHomeCount = temNumber;

        Transform TempMieszkanie =PoolManager.Pools["L"].Spawn(CosPref[temNumber], NewStart, Quaternion.identity);

        Home SkH = TempMieszkanie.GetComponent<Home>();

        PozSrodek = SkH.Srodek.position;
        NewStart = SkH.Koniec.position;
        DomyZespanowane.Add(TempMieszkanie);
        KasujBazeJesliJest();
    }

    /// <summary>
    /// Runs after every ordinary segment spawn. With spamujBaze cleared and a base present, it
    /// empties and destroys pool "Baza" and destroys the base root. It also resets the gorilla kill
    /// count and BazaWczytuje, then frees unused assets.
    /// </summary>
    void KasujBazeJesliJest()
    {
        if (!spamujBaze)
        {
            if (BazaZespamowana != null)
            {
                wBazie = false;
                StoreManager.instance.PokonGorril = 0;
                PoolManager.Pools["Baza"].DespawnAll();
                PoolManager.Pools.Destroy("Baza");
                Destroy(BazaZespamowana.gameObject);
                BazaZespamowana = null;
                BazaZespamowana = null;
                BazaWczytuje = false;
                Resources.UnloadUnusedAssets();
                System.GC.Collect();
            }
        }
    }
    /// <summary>
    /// Creates pool "Baza" and additively loads scene "b" + LewelAchieved % 17, e.g. level 20 loads
    /// "b3". After loading it waits one more frame, then sets Baza.instance boss options from the
    /// level number.
    /// </summary>
    private IEnumerator SpamujBazeF()
    {
        
            BazaWczytuje = true;
        print("WczytujeBaze");

        wBazie = true;
        // Stops GodzilaSkr while the base loads.
        GodzilaSkr.speed = 0;
        PoolManager.Pools.Create("Baza");
        int numerBazy = Org.instance.LewelAchieved % 17;

        string LevelName;
        LevelName = "b" + numerBazy;



        AsyncBaza = Application.LoadLevelAdditiveAsync(LevelName);
        yield return AsyncBaza;
            print("WczytujeBazeWCZYTANA");

        yield return null;

        // Boss base every tenth level (LewelAchieved 9, 19, 29, ...). The ifs below set
        // helicopter, mega boss and transporter counts, with exact values up to 99 and 159 and
        // ranges for the other levels from 109 upward.
        if ((Org.instance.LewelAchieved+1) % 10 == 0 && Org.instance.LewelAchieved != 0)
        {
            Baza.instance.MegaBoss = true;
            if (Org.instance.LewelAchieved == 9)
            {
                Baza.instance.IleHelikopterkow = 2;
                Baza.instance.IleMegaBossow = 1;
            }
            if (Org.instance.LewelAchieved == 19)
            {
                Baza.instance.IleHelikopterkow = 5;
                Baza.instance.IleMegaBossow = 1;
            }
            if (Org.instance.LewelAchieved == 29)
            {
                Baza.instance.IleHelikopterkow = 8;
                Baza.instance.IleMegaBossow = 1;
            }
            if (Org.instance.LewelAchieved == 39)
            {
                Baza.instance.IleHelikopterkow = 15;
                Baza.instance.IleMegaBossow = 1;
            }
            if (Org.instance.LewelAchieved == 49)
            {
                Baza.instance.IleHelikopterkow = 12;
                Baza.instance.IleMegaBossow = 2;
            }
            if (Org.instance.LewelAchieved == 59)
            {
                Baza.instance.IleHelikopterkow = 16;
                Baza.instance.IleMegaBossow = 1;
                Baza.instance.IleMegaTransporterow = 1;
            }
            if (Org.instance.LewelAchieved == 69)
            {
                Baza.instance.IleHelikopterkow = 5;
                Baza.instance.IleMegaBossow = 1;
                Baza.instance.IleMegaTransporterow = 2;
            }
            if (Org.instance.LewelAchieved == 79)
            {
                Baza.instance.IleHelikopterkow = 5;
                Baza.instance.IleMegaBossow = 1;
                Baza.instance.IleMegaTransporterow = 2;
            }
            if (Org.instance.LewelAchieved == 89)
            {
                Baza.instance.IleHelikopterkow = 2;
                Baza.instance.IleMegaBossow = 1;
                Baza.instance.IleMegaTransporterow = 1;
            }
            if (Org.instance.LewelAchieved == 99)
            {
                Baza.instance.IleHelikopterkow = 2;
                Baza.instance.IleMegaBossow = 1;
                Baza.instance.IleMegaTransporterow = 4;
            }
            if (Org.instance.LewelAchieved >=109 && Org.instance.LewelAchieved < 159)
            {
                Baza.instance.IleHelikopterkow = 4;
                Baza.instance.IleMegaBossow = 0;
                Baza.instance.IleMegaTransporterow = 2;
            }
            if (Org.instance.LewelAchieved == 159)
            {
                Baza.instance.IleHelikopterkow = 5;
                Baza.instance.IleMegaBossow = 2;
                Baza.instance.IleMegaTransporterow = 5;
            }
            if (Org.instance.LewelAchieved >= 169 && Org.instance.LewelAchieved < 199)
            {
                Baza.instance.IleHelikopterkow = 5;
                Baza.instance.IleMegaBossow = 0;
                Baza.instance.IleMegaTransporterow = 5;
            }
            // From level 199 the mega-boss count is one or two by a random split.
            if (Org.instance.LewelAchieved >= 199)
            {
                Baza.instance.IleHelikopterkow = 8;
                if (ExtRandom<bool>.SplitChance())
                {
                    Baza.instance.IleMegaBossow = 1;
                }
                else
                {
                    Baza.instance.IleMegaBossow = 2;
                }
                Baza.instance.IleMegaTransporterow = 3;
            }

        }

        // Mecha on every twentieth level above 50 (LewelAchieved 59, 79, 99, ...). These are also
        // tenth levels, so the counts above still apply.
        if ((Org.instance.LewelAchieved + 1) % 20 == 0 && Org.instance.LewelAchieved != 0 && Org.instance.LewelAchieved > 50)
        {
            Baza.instance.MegaBoss = true;
            Baza.instance.SpamujMecha = true;
            print("MMMMECHHHH");
        }

        // Monkey boss on every third level above 80 (e.g. 83, 86) unless a mecha was set. Below
        // 120 a single side is picked. From 120 a first split gives both sides, otherwise a second
        // split picks one.
        if ((Org.instance.LewelAchieved + 1) % 3 == 0 && Org.instance.LewelAchieved != 0 
            && Org.instance.LewelAchieved > 80 && !Baza.instance.SpamujMecha)
        {
            Baza.instance.MegaBoss = true;
            if (Org.instance.LewelAchieved < 120)
            {
                if (ExtRandom<bool>.SplitChance())
                {
                    Baza.instance.SpamujMalpeR = true;
                }
                else
                {
                    Baza.instance.SpamujMalpeL = true;
                }
            }
            else
            {
                if (ExtRandom<bool>.SplitChance())
                {
                    Baza.instance.SpamujMalpeR = true;
                    Baza.instance.SpamujMalpeL = true;
                } else if (ExtRandom<bool>.SplitChance())
                {
                    Baza.instance.SpamujMalpeR = true;
                }
                else
                {
                    Baza.instance.SpamujMalpeL = true;
                }
                
            }
            
            print("MALPA");
        }




        Debug.Log("Koniec Wczytywania Bazy");

    }

    /// <summary>
    /// Waits one frame, then despawns the oldest segment once more than four are tracked, one per
    /// call.
    /// </summary>
    private IEnumerator KasujLewel()
    {

        yield return null;
        if (DomyZespanowane.Count > 4)
        {
            if (DomyZespanowane[0] != null)
            {

                PoolManager.Pools["L"].Despawn(DomyZespanowane[0].transform);
                DomyZespanowane.RemoveAt(0);
            }
        }
    }


    /// <summary>
    /// Advances the level and recomputes category order, counters and base distance; any counters
    /// still running are replaced. The level card appears after one second, and achievement 6
    /// unlocks after three levels gained.
    /// </summary>
    public void NowyLewel()
    {
        Org.instance.LewelAchieved++;
        Org.LewelZdobyty++;
        UstawKolejnoscKategorii();
        UstawDlugosciKategori();
        OdlDoBazy();
        StartCoroutine(KartaLew());
        if (Org.LewelZdobyty >= 3 && !StoreManager.instance.AchivZdobyte[6])
        {
            ZdobytyAchivment(6);
        }

    }
    IEnumerator KartaLew()
    {
        yield return new WaitForSeconds(1);
        GameObject GO = Instantiate(KartaLewel, Vector3.zero, Quaternion.identity) as GameObject;
        GO.transform.parent = PanelUI;
        GO.transform.localPosition = Vector3.zero;
        GO.transform.localScale = new Vector3(1, 1, 1);
    }
    /// <summary>
    /// The boss-level check comes first: 150 on LewelAchieved 9, 19, ..., then 50 on levels 0–1,
    /// otherwise 100.
    /// </summary>
    private void SetDystans()
    {
        if ((Org.instance.LewelAchieved +1)% 10 == 0 && Org.instance.LewelAchieved != 0)
        {
            OdlegloscDoBazaSetup = 150;
        }
        else if (Org.instance.LewelAchieved < 2)
        {
            OdlegloscDoBazaSetup = 50;
        }
        else
        {
            OdlegloscDoBazaSetup = 100;
        }
    }
    /// <summary>
    /// Marks and saves achievement i, shows its popup from pool "UI" and despawns the popup after 3
    /// seconds.
    /// </summary>
    public void ZdobytyAchivment(int i)
    {
        
        StoreManager.instance.AchivZdobyte[i] = true;
        Save.SaveBoolArray("AchivZdobyte",StoreManager.instance.AchivZdobyte);
        Transform GO = PoolManager.Pools["UI"].Spawn(AchivKont, AchivKont.position, Quaternion.identity);
        GO.transform.localPosition = Vector3.zero;
        GO.transform.localScale = new Vector3(1, 1, 1);
        AchivKont Ac = GO.GetComponent<AchivKont>();
        Ac.NadajNazwe(i);
        PoolManager.Pools["UI"].Despawn(GO,3);
        
    }


    /// <summary>
    /// Ticks every 1.1 s, or 2.5 s below level 3. In a base, an active GodzilaSkr is stopped,
    /// flagged with WidzeBaze and hidden 10 s later, which delays the loop. Outside a base, a tick
    /// where Dystand has not changed since the last tick brings a hidden GodzilaSkr in 15 units
    /// behind a living player.
    /// </summary>
    IEnumerator CoKilkaSekund()
    {
        float czasCzekania = 1.1f;
        if (Org.instance.LewelAchieved < 3)
        {
            czasCzekania = 2.5f;
        }

        while (true)
        {
            yield return new WaitForSeconds(czasCzekania);

            if (wBazie && GodzilaSkr.gameObject.activeSelf)
            {
                GodzilaSkr.speed = 0;
                GodzilaSkr.WidzeBaze = true;
                yield return new WaitForSeconds(10f);
                GodzilaSkr.gameObject.SetActive(false);
            }

            if (TemDystans != Master.instance.Dystand)
            {
                TemDystans = Master.instance.Dystand;
            }
            else if (!wBazie && !GodzilaSkr.gameObject.activeSelf && !Master.instance.JestemMartwy)
            {
                GodzilaSkr.trans.position = new Vector3(Master.instance.Player.position.x - 15,
                    GodzilaSkr.trans.position.y, GodzilaSkr.trans.position.z);
                // Short wait after repositioning, before restoring speed and activating.
                yield return new WaitForSeconds(0.1f);
                GodzilaSkr.speed = GodzilaSkr.speedTemp;
                GodzilaSkr.gameObject.SetActive(true);
            }
        }
    }
   
}
