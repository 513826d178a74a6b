/*
 * Pages through the Elementy objects by sliding the Tasma strip sideways, keeping track of the
 * current page in id. wPrawo and wLewo move id by one and show the target page. They then tween
 * the strip to an x offset of 500 units per page. onKomplet hides every other page once the slide
 * ends. Each time the object is enabled, it waits one frame and plays a half-second shrink to half
 * scale. Scale is put back to 1 when that shrink finishes and on disable. IloscPrzystepnych drives
 * a counter label.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class Przewijak : MonoBehaviour {

    public int TabInt;
 
	public Transform[] Elementy;
	public Transform Tasma;
	
	public int ilosc;
	private GoTween Tween_;
    private GoTween Tween_2;
    public int id;
	public ItemStore[] Equips;
	
	
	public UILabel Nazwa_Label;
    public int Textid;
	
	public UILabel MozeszKupicLabel;
	/// <summary>
	/// Setter stores the value, hides the label for zero or negative counts, and otherwise shows it
	/// with the number as its text.
	/// </summary>
	public int IloscPrzystepnych
	{
		get{ return IloscPrzystepnychTemp;}
		set
		{
			IloscPrzystepnychTemp = value;
			if(value<=0)
			{
				MozeszKupicLabel.gameObject.SetActive(false);
			}
			else
			{
				MozeszKupicLabel.gameObject.SetActive(true);
				MozeszKupicLabel.text = IloscPrzystepnychTemp.ToString();
			}
		}
	}
	
	public int IloscPrzystepnychTemp;
	public List<GameObject> Dostepne;
	
    public bool Bank;
    public bool AndroidDodatkowaRzecz;
	void Awake()
	{
		if(Bank)
        {
        }
	}
    void OnEnable()
    {
        StartCoroutine(Opoznienie());

    }

    void OnDisable()
    {
        if(Tween_2!=null)
        {
            transform.localScale = new Vector3(1,1,1);
        }

        transform.localScale = new Vector3(1,1,1);
    }
   /// <summary>
   /// The one-frame wait lets enabling finish before scale is reset to 1 and the shrink tween
   /// starts with BackIn easing.
   /// </summary>
   IEnumerator Opoznienie()
    {
        yield return null;

        if(Tween_2!=null)
        {
            transform.localScale = new Vector3(1,1,1);
        }

    transform.localScale = new Vector3(1,1,1);
    Go.defaultEaseType = GoEaseType.BackIn;
        Tween_2  = Go.to(transform,0.5f,new GoTweenConfig()
            .scale(new Vector3(0.5f,0.5f,0.5f),false)
            .onComplete(c => NaKoniec()));
    }
    void NaKoniec()
    {
        transform.localScale = new Vector3(1,1,1);

    }

    /// <summary>
    /// Switches the strip's parent off after 0.6 seconds and back on after the next fixed step.
    /// </summary>
    IEnumerator ResetOkna()
    {
        yield return new WaitForSeconds(0.6f);
        Tasma.parent.gameObject.SetActive(false);
        yield return new WaitForFixedUpdate();
        Tasma.parent.gameObject.SetActive(true);
        print("AHAHAHA");
    }
	/// <summary>
	/// Elementy needs at least one entry, since index 0 is shown after all pages are hidden; ilosc
	/// is the upper bound that wPrawo checks id against.
	/// </summary>
	void Start()
	{
		Nazwa_Label.text=Org.instance.Teksty[Textid];
		
		ilosc = Elementy.Length;
		

         if(AndroidDodatkowaRzecz)
         {
         }


        foreach (Transform trans in Elementy)
		{
			trans.gameObject.SetActive(false);
		}
		Elementy[0].gameObject.SetActive(true);
	}
	
	void Update()
	{
	}
	
	
	
	/// <summary>
	/// Returns at the last page. The new page is activated before the slide so it is visible while
	/// moving. Any running slide is destroyed first so two tweens never fight over the strip. For
	/// example, id 2 targets x = -1000 and keeps the current y.
	/// </summary>
	public void wPrawo()
	{
		if(id>=ilosc-1)
		{
			return;
		}
		id++;
		Elementy[id].gameObject.SetActive(true);
    	if(Tween_!=null) {
			Tween_.destroy();
   		}
       AudioManager.instance.Audio1S(IntManager.instance.Audio_Swiwff,1);
        Go.defaultEaseType = GoEaseType.ElasticOut;
              Tween_ = Go.to(Tasma.transform, 1.1f, new GoTweenConfig()
              .localPosition(new Vector3(-id*500,Tasma.localPosition.y,0),false)
              .onComplete(onKomplet));

    }
	
	/// <summary>
	/// Mirror of wPrawo that stops at page 0; going from id 1 to 0 slides the strip back to x = 0.
	/// </summary>
	public void wLewo()
	{
		if(id<=0)
		{
			return;
		}
		id--;
		Elementy[id].gameObject.SetActive(true);
				if(Tween_!=null) {
			Tween_.destroy();
   		}
        AudioManager.instance.Audio1S(IntManager.instance.Audio_Swiwff,1);
        Go.defaultEaseType = GoEaseType.ElasticOut;
              Tween_ = Go.to(Tasma.transform, 1.1f, new GoTweenConfig()
              .localPosition(new Vector3(-id*500,Tasma.localPosition.y,0),false)
              .onComplete(onKomplet));
       
    }
    /// <summary>
    /// Runs when a slide finishes and deactivates every page whose index differs from id, leaving
    /// only the current one shown.
    /// </summary>
    void onKomplet(AbstractGoTween c)
    {
        
        int i = 0;
        foreach (Transform trans in Elementy)
        {
            if(i!=id)
            {
                trans.gameObject.SetActive(false);
            }
			i++;
        }
    }
	
}
