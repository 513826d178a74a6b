/*
 * Drives one shop entry. It decides from the player level whether the entry is locked, then shows
 * the price, buttons and ownership state for the first kind flag that is set. That state is read
 * from arrays held by StoreManager.instance. Buy and Equip change those arrays and the coins on
 * Org.instance, save them through Save and call Rozsylacz again to redraw. The text of Pice_Label
 * is both the price shown and the price charged. coinUpdate, raised by IntManager's event, also
 * uses it to keep this entry in the shared affordable list of PrzewijakSkr.
 */
using UnityEngine;
using System.Collections;

public class ItemStore : MonoBehaviour {

    public int Id;

    /// <summary>
    /// Kind flags. Rozsylacz and Buy act only on the first one set, in the order UpgrateItem,
    /// UnlockablesItem, SingleUseItem, EquipItem, Detaliczny.
    /// </summary>
    public bool UpgrateItem;
    public bool UnlockablesItem;
    public bool SingleUseItem;
    public bool EquipItem;
    public bool Detaliczny;
    public bool EquipAndUpgrade;

    /// <summary>
    /// The entry is unlocked when Org.instance.LewelAchieved is at least this value.
    /// </summary>
    public int ExpLewelTOUnlock;
    /// <summary>
    /// Rewritten on every Rozsylacz call, so a value set in the inspector does not last.
    /// </summary>
    public bool Odblokowany;

    public GameObject Grafika;
    public GameObject GrafikaLock;
    public UILabel LabelDostepneOd;
    public GameObject BtnUnlock;

    /// <summary>
    /// Awake copies this reference into Price, so these are the prices used. Upgrades index Price
    /// by their current level; every other kind uses Price[0].
    /// </summary>
    public int[] PriceAndroid;
    public int[] Price;

    public int Tytul;
    public int Opis;
    public int Rodzaj;

    /// <summary>
    /// Buy and coinUpdate read this text back with int.Parse, so it must hold the plain integer
    /// written by the Start_ methods.
    /// </summary>
    public UILabel Pice_Label;

    public UILabel Tytul_Label;
    public UILabel Opis_Label;
    public UILabel Rodzaj_Label;
    public UILabel Btn_Label;
    public UISprite UpgratePasek;
    public Transform Btn;
    public Transform Grafika_Kont;
    public Transform MamToV;
    public UIButton BtnEquip;
    public UILabel BtnEquip_Label;
    public UISprite BtnEquipTlo;
    public Przewijak PrzewijakSkr;
    public GameObject Dostepny;
    public UILabel IloscDetalicznych;

    /// <summary>
    /// Shared by Equip, Buy and BrakKasy, so starting one pulse stops any pulse this entry already
    /// has running.
    /// </summary>
    private GoTween tween;

    void Awake()
    {
        
        
            Price = PriceAndroid;
        // Removed again in OnDestroy, so a destroyed entry is no longer called when coins change.
        IntManager.coinUpdate += coinUpdate;
        
    }
    void OnDestroy()
    {

        IntManager.coinUpdate -= coinUpdate;

    }
	void Start ()
    {
        Rozsylacz();
	}


    void SprawdzCzyJestNaToKAsa()
    {
    }
    /// <summary>
    /// On first activation OnEnable runs before Start, so the entry is drawn by Start and then
    /// again at end of frame. Later re-enables rely only on this delayed refresh.
    /// </summary>
    IEnumerator PoczekajKlatke()
    {
        yield return new WaitForEndOfFrame();
        Rozsylacz();

    }

    void OnEnable()
    {
        StartCoroutine(PoczekajKlatke());
       
    }

    /// <summary>
    /// Redraws first so Pice_Label's visibility and text are current. It then adds this entry once
    /// to PrzewijakSkr.Dostepne when the price is shown and affordable, or removes it otherwise,
    /// keeping IloscPrzystepnych in step. Example: a price of 100 with 150 coins lists the entry
    /// and shows Dostepny; after coins drop to 80 it is removed and the count falls by one.
    /// </summary>
    void coinUpdate()
    {
        Rozsylacz();


        if (int.Parse(Pice_Label.text) <= Org.instance.TotalCoins && Pice_Label.gameObject.activeSelf)
        {

            bool jestJuzNaTocAsa = false;

            foreach (GameObject g in PrzewijakSkr.Dostepne)
            {
                if (gameObject == g)
                {

                    jestJuzNaTocAsa = true;
                }


            }
            // The membership check stops repeated coin changes from counting the same entry twice.
            if (!jestJuzNaTocAsa)
            {
                PrzewijakSkr.IloscPrzystepnych = PrzewijakSkr.IloscPrzystepnych + 1;
                PrzewijakSkr.Dostepne.Add(gameObject);
                Dostepny.SetActive(true);

            }

        }

        else if (int.Parse(Pice_Label.text) > Org.instance.TotalCoins || (!Pice_Label.gameObject.activeSelf))

        {

            // Reached whenever the first test fails, including for locked or maxed entries whose
            // price label is hidden.
            bool jestJuzNaTocAsa = false;

            foreach (GameObject g in PrzewijakSkr.Dostepne)
            {
                if (gameObject == g)
                {

                    jestJuzNaTocAsa = true;
                }


            }
            if(jestJuzNaTocAsa)
            {
                PrzewijakSkr.IloscPrzystepnych = PrzewijakSkr.IloscPrzystepnych - 1;
                PrzewijakSkr.Dostepne.Remove(gameObject);
                Dostepny.SetActive(false);
            }
            // The marker is hidden even if the entry was never listed.
            Dostepny.SetActive(false);
        }

        // Puts the counter back to zero whenever the list is empty.
        if (PrzewijakSkr.Dostepne.Count <= 0)
        {
            PrzewijakSkr.IloscPrzystepnych = 0;
        }
    }

    /// <summary>
    /// Rebuilds the whole view from current state and is run on start, on enable, on coin change
    /// and after every purchase or equip. Example: ExpLewelTOUnlock 5 with LewelAchieved 4 shows
    /// the lock and the required-level label; at level 5 the entry unlocks.
    /// </summary>
    void Rozsylacz()
    {
        if (ExpLewelTOUnlock > Org.instance.LewelAchieved)
        {
            Odblokowany = false;
        }
        else
        {
            Odblokowany = true;
        }

        if (Odblokowany)
        {

            Tytul_Label.gameObject.SetActive(true);
            Opis_Label.gameObject.SetActive(true);
            Rodzaj_Label.gameObject.SetActive(true);
            Pice_Label.gameObject.SetActive(true);
            Grafika.gameObject.SetActive(true);
            GrafikaLock.gameObject.SetActive(false);
            LabelDostepneOd.gameObject.SetActive(false);

            // With no kind flag set, the labels are shown but prices and buttons keep their
            // previous state.
            if (UpgrateItem){Start_UpgrateItem();}
            else if (UnlockablesItem){Start_UnlockablesItem();}
            else if (SingleUseItem){Start_SingleUseItem();}
            else if (EquipItem){Start_EquipItem();}
            else if (Detaliczny){Start_DetalicznyItem();}
          
          
        }
        else
        {
            Pice_Label.gameObject.SetActive(false);
            Tytul_Label.gameObject.SetActive(false);
            Opis_Label.gameObject.SetActive(false);
            Rodzaj_Label.gameObject.SetActive(false);
            UpgratePasek.gameObject.SetActive(false);
            Btn.gameObject.SetActive(false);
            BtnEquip.gameObject.SetActive(false);
            Grafika.gameObject.SetActive(false);
            GrafikaLock.gameObject.SetActive(true);
            LabelDostepneOd.gameObject.SetActive(true);

            // Teksty[3] comes before the required level. For language index 1, a suffix character
            // follows the number.
            if (Org.instance.WybranyJezyk != 1)
            {
                LabelDostepneOd.text = Org.instance.Teksty[3] + " " + ExpLewelTOUnlock.ToString();
            }
            else
            {
                LabelDostepneOd.text = Org.instance.Teksty[3] + " " + ExpLewelTOUnlock + "区";
            }

            // The unlock button appears only while Org.instance.Free is true.
            if (!Org.instance.Free)
            {
                BtnUnlock.gameObject.SetActive(false);
            }
            else
            {
                BtnUnlock.gameObject.SetActive(true);
            }
                  
        }

    }
    private void Napisy()
    {
    }
    /// <summary>
    /// UpgrateItems[Id] holds the upgrade level. The bar fills to (level - 1) / 5, so level 1 shows
    /// empty, level 3 shows 0.4 and level 6 reaches 1, which hides the buy button and the price.
    /// </summary>
    void Start_UpgrateItem()
    {
        Napisy();

        // This is read before the max check, so Price needs an entry for every reachable level,
        // including the final one.
        Pice_Label.text = Price[StoreManager.instance.UpgrateItems[Id]].ToString();




        UpgratePasek.gameObject.SetActive(true);
        BtnEquip.gameObject.SetActive(false);
        Btn.gameObject.SetActive(true);
 
        if (StoreManager.instance.UpgrateItems[Id] > 0)
        {
            
            UpgratePasek.fillAmount = (StoreManager.instance.UpgrateItems[Id] - 1) / 5f;

            Btn_Label.text = Org.instance.Teksty[19];
            
        }
        else
        {
            // At level 0 the bar is hidden and Btn_Label keeps whatever text it had.
            UpgratePasek.gameObject.SetActive(false);
            UpgratePasek.fillAmount = 0;
            
        }
        if (UpgratePasek.fillAmount >= 1)
        {
            Btn.gameObject.SetActive(false);
            Pice_Label.gameObject.SetActive(false);

            Btn_Label.text = Org.instance.Teksty[13];
            
        }

        
       
               
    }
    void Start_UnlockablesItem()
    {
        Napisy();
        BtnEquip.gameObject.SetActive(false);
        UpgratePasek.gameObject.SetActive(false);
        // An owned item shows the owned mark MamToV instead of the buy button and price.
        if (StoreManager.instance.UnlockablesItems[Id])
        {
            MamToV.gameObject.SetActive(true);
            Btn.gameObject.SetActive(false);
            Pice_Label.gameObject.SetActive(false);

        }
        else
        {
            MamToV.gameObject.SetActive(false);
            Btn.gameObject.SetActive(true);
            Pice_Label.gameObject.SetActive(true);
            Pice_Label.text = Price[0].ToString();
        }
    }
    void Start_SingleUseItem()
    {
        Napisy();
        BtnEquip.gameObject.SetActive(false);
        UpgratePasek.gameObject.SetActive(false);
        // Uses the same owned or not-owned layout as unlockables, read from SingleUseIrems.
        if (StoreManager.instance.SingleUseIrems[Id])
        {
            MamToV.gameObject.SetActive(true);
            Btn.gameObject.SetActive(false);
            Pice_Label.gameObject.SetActive(false);
        }
        else
        {
            MamToV.gameObject.SetActive(false);
            Btn.gameObject.SetActive(true);
            Pice_Label.gameObject.SetActive(true );
            Pice_Label.text = Price[0].ToString();
        }
    }
    void Start_DetalicznyItem()
    {
        Napisy();
        BtnEquip.gameObject.SetActive(false);
        UpgratePasek.gameObject.SetActive(false);
        

        Pice_Label.text = Price[0].ToString();
        // The price stays visible and the item can be bought again; only the owned count appears
        // once it is above zero.
        if (StoreManager.instance.DetalicznyItems[Id] > 0)
        {
            IloscDetalicznych.gameObject.SetActive(true);
            IloscDetalicznych.text = StoreManager.instance.DetalicznyItems[Id].ToString();
            
        }
        else
        {
            IloscDetalicznych.gameObject.SetActive(false);
            
           
        }


    }

    void Start_EquipItem()
    {
        Napisy();
        UpgratePasek.gameObject.SetActive(false);
        // EquipItems states: 0 means not bought (buy button), 1 owned (enabled equip button), 2
        // equipped (disabled grey button with Teksty[18]). Any other value leaves the layout as it
        // was.
        if (StoreManager.instance.EquipItems[Id] == 0)
        {
            MamToV.gameObject.SetActive(false);
            Btn.gameObject.SetActive(true);
            BtnEquip.gameObject.SetActive(false);
            Pice_Label.gameObject.SetActive(true);
            Pice_Label.text = Price[0].ToString();
            BtnEquip_Label.text = Org.instance.Teksty[17];

        }
        else if(StoreManager.instance.EquipItems[Id] == 1)
        {
            MamToV.gameObject.SetActive(true);
            Btn.gameObject.SetActive(false);
            BtnEquip.gameObject.SetActive(true);
            BtnEquip.isEnabled = true;
            BtnEquipTlo.color = Color.white;
            Pice_Label.gameObject.SetActive(false);
            BtnEquip_Label.text = Org.instance.Teksty[17];
 
        }
        else if (StoreManager.instance.EquipItems[Id] == 2)
        {
            MamToV.gameObject.SetActive(true);
            Btn.gameObject.SetActive(false);
            BtnEquip.gameObject.SetActive(true);
            BtnEquip.isEnabled = false;
            BtnEquipTlo.color = Color.grey;
            Pice_Label.gameObject.SetActive(false);
            BtnEquip_Label.text = Org.instance.Teksty[18];
            
        }

    }

    /// <summary>
    /// Demotes every entry in PrzewijakSkr.Equips that is at state 2 to state 1 and redraws it,
    /// then marks this entry 2. Within that list, only this entry ends up equipped.
    /// </summary>
    public void Equip()
    {
        for (int i = 0; i < PrzewijakSkr.Equips.Length; i++)
        {
            //sprawdz czy jest jakis jest zaznaczony i wrzuc go do stanu odznaczenia
            if (StoreManager.instance.EquipItems[PrzewijakSkr.Equips[i].Id] == 2)
            {
                StoreManager.instance.EquipItems[PrzewijakSkr.Equips[i].Id] = 1;
                PrzewijakSkr.Equips[i].Rozsylacz();
                print("aaa");
                
            }
        }
        StoreManager.instance.EquipItems[Id] = 2;
        AudioManager.instance.Audio2S(IntManager.instance.Audio_BonusBamm, 1, 1);
        // Stops the running pulse and restores scale 1, so the new pulse starts from normal size.
        if (this.tween != null)
        {
            this.tween.destroy();
            this.Grafika_Kont.localScale = new Vector3(1, 1, 1);
        }
        // Go.defaultEaseType is static, so this also sets the default ease for other tweens
        // created afterwards.
        Go.defaultEaseType = GoEaseType.BackIn;
        this.tween = Go.to(this.Grafika_Kont, 0.9f, new GoTweenConfig().scale(new Vector3(1.5f, 1.5f, 1.5f), false));
        // Saved before redrawing, so the stored array matches what is shown.
        Save.SaveIntArray("EquipItems", StoreManager.instance.EquipItems);
        Rozsylacz();
    }
    /// <summary>
    /// Charges the price parsed from Pice_Label. Example: 1000 coins and a label of 250 leave 750,
    /// saved at once, before the kind-specific method records the item. With too few coins nothing
    /// is recorded and BrakKasy runs instead. The coin display is refreshed in both cases.
    /// </summary>
    public void Buy()
    {

        if (Org.instance.TotalCoins >= int.Parse(Pice_Label.text))
        {
            Org.instance.TotalCoins = Org.instance.TotalCoins - int.Parse(Pice_Label.text);
            Save.SaveInt("TotalCoins", Org.instance.TotalCoins);
            AudioManager.instance.Audio1S(IntManager.instance.Auio_CachaIn, 1);
            if (this.tween != null)
            {
                this.tween.destroy();
                this.Grafika_Kont.localScale = new Vector3(1, 1, 1);
            }
            Go.defaultEaseType = GoEaseType.BackIn;
            this.tween = Go.to(this.Grafika_Kont, 0.9f, new GoTweenConfig().scale(new Vector3(1.5f, 1.5f, 1.5f), false));

            // Same flag order as Rozsylacz.
            if (UpgrateItem) { Buy_UpgrateItem(); }
            else if (UnlockablesItem) { Buy_UnlockablesItem(); }
            else if (SingleUseItem) { Buy_SingleUseItem(); }
            else if (EquipItem) { Buy_EquipItem(); }
            else if (Detaliczny) { Buy_DetalicznyItem(); }
            
        }
        else
        {
            BrakKasy();


        }
        IntManager.instance.UpdateTotalCoin();

    }
    /// <summary>
    /// Pulses the total coin label rather than the item graphic, then opens the more-money window.
    /// Because it reuses the tween field, any pulse this entry has running is stopped.
    /// </summary>
    private void BrakKasy()
    {
        AudioManager.instance.Audio2S(IntManager.instance.Audio_Error, 1, 1);
        if (this.tween != null)
        {
            this.tween.destroy();
            IntManager.instance.TotalCoinsLabel.gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        Go.defaultEaseType = GoEaseType.BackIn;
        this.tween = Go.to(IntManager.instance.TotalCoinsLabel.gameObject.transform, 0.9f, new GoTweenConfig().scale(new Vector3(1.5f, 1.5f, 1.5f), false));

        IntManager.instance.MoreMoneyWindow();
    }

    void Buy_UpgrateItem()
    {
        StoreManager.instance.UpgrateItems[Id] = StoreManager.instance.UpgrateItems[Id] + 1;
        // The second argument grows with the new level: 0.7 at level 1 and 1.7 at level 6.
        AudioManager.instance.Audio2S(IntManager.instance.Audio_HardClick, 0.5f + StoreManager.instance.UpgrateItems[Id] / 5f, 1);
        Save.SaveIntArray("UpgrateItems", StoreManager.instance.UpgrateItems);
        Rozsylacz();
    }
    void Buy_UnlockablesItem()
    {
        StoreManager.instance.UnlockablesItems[Id] = true;
        Save.SaveBoolArray("UnlockablesItems", StoreManager.instance.UnlockablesItems);
        Rozsylacz();
    }
    void Buy_SingleUseItem()
    {
        StoreManager.instance.SingleUseIrems[Id] = true;
        Save.SaveBoolArray("SingleUseIrems", StoreManager.instance.SingleUseIrems);
        Rozsylacz();
    }
    void Buy_EquipItem()
    {
        // If this entry is listed in Equips, Equip's loop demotes it from 2 to 1. Equip then sets
        // 2 again, so it ends up equipped.
        StoreManager.instance.EquipItems[Id] = 2;
        Equip();

    }
    void Buy_DetalicznyItem()
    {
        // Each purchase adds one to the owned count. Rozsylacz at the end draws the count again
        // through Start_DetalicznyItem.
        StoreManager.instance.DetalicznyItems[Id]++;
        if (StoreManager.instance.DetalicznyItems[Id] > 0)
        {
            IloscDetalicznych.gameObject.SetActive(true);
            IloscDetalicznych.text = StoreManager.instance.DetalicznyItems[Id].ToString();
        }
        else
        {
            IloscDetalicznych.gameObject.SetActive(false);
        }
        Save.SaveIntArray("DetalicznyItems", StoreManager.instance.DetalicznyItems);
        Rozsylacz();
    }




}
