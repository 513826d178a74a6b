/*
 * Runs a timed revive offer. On start it launches two coroutines that share the Time counter: one
 * drains the Prel fill bar, and the other pulses Kontener with a bounce tween and a hit sound
 * every half second while Time is positive. Paying Cena coins through OnClick, or calling
 * Odradzaaaj directly, revives through Master and destroys Ja. If Time runs out instead, Ja is
 * destroyed after a short delay and Master.Koniec is called.
 */
using UnityEngine;
using System.Collections;

public class Revive : MonoBehaviour
{
    public static Revive instance;

    public Transform Kontener;
    GoTween Tween;

    public GameObject Ja;

    public UISprite Prel;

    public GameObject BtnUnityAdd;

    public int Cena = 500;
    /// <summary>
    /// Odliczaj lowers this by one every 0.1 s, so the default 30 lasts about 3 seconds before
    /// Odliczaj2 ends the offer.
    /// </summary>
    public int Time = 30;

    void Start()
    {
        instance = this;
        StartCoroutine(Odliczaj());
        StartCoroutine(Odliczaj2());
        // With no ad available, the ad button is hidden and this object's x is set to 0, while y
        // and z are kept.
        if (Reklamy.isAdAvai() == false)
        {
            BtnUnityAdd.gameObject.SetActive(false);
            transform.localPosition = new Vector3(0, transform.localPosition.y, transform.localPosition.z);

        }else
        {
            BtnUnityAdd.gameObject.SetActive(true);
        }
    }

    IEnumerator Odliczaj()
    {
        Prel.fillAmount = 1;
        while (true)
        {
            yield return new WaitForSeconds(0.1f);
            Time -= 1;
            if(Time > 0)
            {
                // Always divides by a fixed 30, so Time 15 gives a half-full bar.
                Prel.fillAmount = Time / 30f;
            }else
            {
                Prel.fillAmount = 0;
            }
        }
    }

    IEnumerator Odliczaj2()
    {
        while (Time > 0)
        {
            // Destroys the previous scale tween before starting the next, so tweens on Kontener
            // never stack.
            if (Tween != null)
            {
                Tween.destroy();
                Go.removeTween(Tween);
            }
            AudioManager.instance.Audio4FromString("Blood_Hit", 0.7f, 1);
            // This assigns the tween library's shared default ease, so later tweens that set no
            // ease of their own also get BounceOut.
            Go.defaultEaseType = GoEaseType.BounceOut;
            Tween = Go.to(Kontener, 0.9f, new GoTweenConfig()
                   .scale(new Vector3(1.3f, 1.3f, 1.3f), false));
            yield return new WaitForSeconds(0.5f);
        }
        Usun();
    }

    void OnClick()
    {
        if(Org.instance.TotalCoins >= Cena)
        {
            Org.instance.TotalCoins -= Cena;
            Save.SaveInt("TotalCoins", Org.instance.TotalCoins);
            AudioManager.instance.Audio4FromString("Cash", 1, 1);
            Odradzaaaj();
        }else
        {
            // If the player is short of coins, the other windows are closed when WinPauzaTemp is
            // set; otherwise the not-enough-money message is shown.
            if (Master.instance.WinPauzaTemp != null)
            {
                Master.instance.ZamknijOkna();
            }
            else
            {
                Master.instance.PokazZaMaloKasy();
            }
        }
    } 

    public void Odradzaaaj()
    {
        if (Tween != null)
        {
            Tween.destroy();
            Go.removeTween(Tween);
        }
        // The revive counter is raised only after Master.Revieving has run.
        Master.instance.Revieving();
        Master.instance.IleRazyRevieving++;
        Destroy(Ja);
    }

    void Usun()
    {
        StartCoroutine(UsunE());
    }

    IEnumerator UsunE()
    {
        yield return new WaitForSeconds(0.1f);
        Destroy(Ja);
        Master.instance.Koniec();
    }



}
