using UnityEngine;
using System.Collections;

public class AchivKont : MonoBehaviour 
{
    //  Stuff
    public UILabel Tytul;

    //  dynamiczne
    public int id;

    public AudioClip Blimp;
    
    
    // Use this for initialization
    void Start () 
    {

    }
	
    //  pobierz string z słownika nazwa nagródy
    public void NadajNazwe(int id)
    {
        StartCoroutine(NApisUpdate(id));
        AudioManager.instance.Audio4S(Blimp, 1);
    }


    private IEnumerator NApisUpdate(int id)
    {
        // Delays the title by one frame, while the sound plays immediately.
        yield return null;

        // id selects a key in AchivTitle, which selects the localized title text.
        Tytul.text = Org.instance.Teksty[Org.instance.AchivTitle[id]];
    }

    
}
