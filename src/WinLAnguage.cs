/*
 * Runs a language window. On enable it scales up with a tween and, after a short delay, turns on
 * the toggle for the current language. Wybrany applies a chosen language, and Close shrinks the
 * window, then destroys it.
 */
using UnityEngine;
using System.Collections;

public class WinLAnguage : MonoBehaviour
{

    public UIToggle[] Btny;
    GoTween teeen;

    // Use this for initialization
    void OnEnable()
    {
        StartCoroutine(StartOpoz());
        Open();
    }

    IEnumerator StartOpoz()
    {
        // Waits two frames before setting the toggle.
        yield return null;
        yield return null;
        Btny[Org.instance.WybranyJezyk].value = true;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Wybrany(int i)
    {
        Btny[i].startsActive = true;
        print("i="+i);
        // Choosing the current language again skips SetupLenguage.
        if (i != Org.instance.WybranyJezyk)
        {
            Org.instance.SetupLenguage(i);

        }
    }


    public void Open()
    {
        transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        // The ease is a global Go default, so it is set before each Go.to call.
        Go.defaultEaseType = GoEaseType.BackOut;
        teeen = Go.to(transform, 1.1f, new GoTweenConfig().scale(new Vector3(1.1f, 1.1f, 1.1f)));
    }

    public void Close()
    {
        // Stops the opening tween so it cannot fight the shrink.
        if (teeen != null) { teeen.destroy(); }
        Go.defaultEaseType = GoEaseType.Linear;
        teeen = Go.to(transform, 0.1f, new GoTweenConfig().scale(new Vector3(0.1f, 0.1f, 0.1f)).onComplete(c =>
        {
            onKomplet();
        }));

    }

    void onKomplet()
    {
        Destroy(gameObject);
    }
}
