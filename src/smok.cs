/*
 * A destructible enemy built from intact parts and their broken counterparts, matched by index.
 * OnEnable restores the intact state so the object can be reused after being disabled. Uszkodenie
 * swaps in broken parts by id with effects and sounds. Id 1 also drops the head, grants Nagroda
 * and, 0.7 seconds later, breaks part 2 and launches the body. SpamujKule fires Pocisk from Cel
 * when the player is within 16 units.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class smok : MonoBehaviour {
    /// <summary>
    /// Uszkodenie and RozpieprzTlow use indices 0, 1 and 2 of both arrays, so each needs at least
    /// three entries.
    /// </summary>
    public Transform[] ElementCale;
    public Transform[] ElementyRozw;
    public GameObject Glowa;
    public GameObject[] Czujki;
    public Animator Anim;
    public Transform GlowaRozw;
    public int RodzajAmmo;
    public Transform Cel;
    public Transform Pocisk;
    public int Nagroda = 10;
    /// <summary>
    /// Resets the parts, Czujki, the head, the zabity flag and the rigidbody's mass and motion, so
    /// every enable starts from the intact state.
    /// </summary>
    void OnEnable()
    {
        foreach (Transform element in ElementCale)
        {
            element.gameObject.SetActive(true);
        }
        foreach (Transform element in ElementyRozw)
        {
            element.gameObject.SetActive(false);
        }
        foreach(GameObject czujk in Czujki)
        {
            czujk.SetActive(true);
        }
        Glowa.SetActive(true);
        Anim.SetBool("zabity", false);
        GetComponent<Rigidbody2D>().mass = 10f;
        GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        GetComponent<Rigidbody2D>().angularVelocity = 0;
    }
    /// <summary>
    /// Ids other than 0, 1 and 2 do nothing. Repeating an id repeats its effects, and for id 1 it
    /// starts another delayed break.
    /// </summary>
    public void Uszkodenie(int id)
    {
        if(id==0)
        {
            ElementCale[0].gameObject.SetActive(false);
            ElementyRozw[0].gameObject.SetActive(true);
            Anim.SetBool("zabity", true);
            Master.instance.KolorSkrawkow = new Color(0.5f, 0.5f, 2f, 0.7f);
            PoolManager.Pools["P"].Spawn(Master.instance.PartikleOdlamki, ElementyRozw[0].gameObject.transform.position, Quaternion.identity);
            AudioManager.instance.Audio1S(Master.instance.Audio_GlassBreak, UnityEngine.Random.Range(0.78f, 1.45f));
        }
        else if(id==1)
        {
            Glowa.SetActive(false);
            Anim.SetBool("zabity", true);
            PoolManager.Pools["P"].Spawn(GlowaRozw, Glowa.transform.position, Glowa.transform.rotation);
            AudioManager.instance.Audio1S(Master.instance.Audio_Explo, UnityEngine.Random.Range(0.78f, 1.45f));
            PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff, Glowa.transform.position, Quaternion.identity);
            // The position passed is 0.5 left and 0.3 above the head, at this object's z.
            Master.instance.Bonus1Ff(Nagroda, new Vector3( Glowa.transform.position.x - 0.5f, Glowa.transform.position.y +0.3f, transform.position.z));
            StartCoroutine(RozpieprzTlow());
        }
        else if(id==2)
        {
            ElementCale[1].gameObject.SetActive(false);
            ElementyRozw[1].gameObject.SetActive(true);
            Anim.SetBool("zabity", true);
            AudioManager.instance.Audio1S(Master.instance.Audio_Explo, UnityEngine.Random.Range(0.78f, 1.45f));
            PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff, ElementyRozw[1].gameObject.transform.position, Quaternion.identity);
        }
    }
    IEnumerator RozpieprzTlow()
    {
        yield return new WaitForSeconds(0.7f);
        ElementCale[2].gameObject.SetActive(false);
        ElementyRozw[2].gameObject.SetActive(true);
        AudioManager.instance.Audio1S(Master.instance.Audio_Explo, UnityEngine.Random.Range(0.78f, 1.45f));
        PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff, ElementCale[2].gameObject.transform.position, Quaternion.identity);
        // Adds 40 to the horizontal speed and sets vertical speed to 40, so a body moving at (3,
        // -5) ends at (43, 40), spinning clockwise at 200.
        GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x + 40, 40);
        GetComponent<Rigidbody2D>().angularVelocity = -200;
    }
    public void SpamujKule()
    {
        float odleglosc = Vector3.Distance(transform.position, Master.instance.Player.position);
        // Beyond 16 units nothing happens. Inside that range the third argument is 5 divided by
        // the distance: at 10 units it is 0.5, and below 5 it exceeds 1.
        if (odleglosc < 16f)
        {
            AudioManager.instance.Audio2FromString("Gun_Laser", 1f, 5f / odleglosc);
            // Written to the shared LewelSpawn instance just before the spawn, so it holds this
            // enemy's ammo type when Pocisk appears.
            LewelSpawn.instance.RodzajAmmo = RodzajAmmo;
            PoolManager.Pools["P"].Spawn(Pocisk, Cel.position, Cel.rotation);
        }
    }
}
