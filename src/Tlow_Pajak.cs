/*
 * An enemy that drives horizontally, changes direction on a random timer, and shoots pooled
 * projectiles at the player when close. OnEnable starts two loops: CoJakisCZas changes speed and
 * plays a roar every 3.4 to 6.2 seconds, and CoSekunda checks the player's distance every second
 * and starts Fire. Fire raises Celuje, so Update turns Glowa toward the player during the warning
 * phase, and it holds Strzelam until the shot ends so shots never overlap. FixedUpdate turns speed
 * into horizontal velocity.
 */
using UnityEngine;
using System.Collections;
using System;

public class Tlow_Pajak : MonoBehaviour {

    public Rigidbody2D Rig;
    public Transform trans;
    public float SpeedSetup;
    public float speed;
    public Animator Anim;

    public Transform target;
    public Transform Glowa;
    public float AngleDAmp;
    /// <summary>
    /// SmoothDampAngle velocity carried between frames while aiming.
    /// </summary>
    private float Vel = 0.001F;
    public GameObject FireSprite;
    public float myAngle;
   	public Transform Pocisk;
    public int RodzajAmmo;
    public Transform Cel;
    public GameObject RedLight;
    public AudioClip AlarmAudio;
    public AudioClip MechPss;
    public GameObject[] CZesci;

    public float DystFromTarget = 1000;
    public float CelowanieSpeed = 0.2F;
    public Transform NadGlowa;
    public LayerMask Maski;
    public bool NadGlowaBool;
    public bool WBazie;

    private bool Celuje;
    private bool Strzelam;
    private bool WylaczCelowanie;

	// Use this for initialization
	void Start () {
        Rig = GetComponent<Rigidbody2D>();
        trans = transform;
        // Seeding AngleDAmp from the head's current angle makes the first damped aim start where
        // the head already points.
        AngleDAmp = Glowa.transform.eulerAngles.z;
	}

    void OnEnable()
    {
        // OnEnable runs on every activation and Unity stops coroutines when the object is
        // deactivated, so both loops and all flags and parts are reset here.
        StartCoroutine(CoJakisCZas());
        StartCoroutine(CoSekunda());
        FireSprite.SetActive(false);
        RedLight.SetActive(false);
        AngleDAmp = Glowa.transform.eulerAngles.z;
        speed = SpeedSetup;
        WylaczCelowanie = false;
        Strzelam = false;
        Celuje = false;
        foreach(GameObject g in CZesci)
        {
            g.SetActive(true);
        }
    }

    IEnumerator CoJakisCZas()
    {
        while(true)
        {

            // CeilToInt passes speed's direction to the animator, e.g. 2.3 gives 3, -2.3 gives -2
            // and 0 gives 0.
            Anim.SetInteger("Kierunek", Mathf.CeilToInt(speed));

            yield return new WaitForSeconds(UnityEngine.Random.Range(3.4f, 6.2f));

            if (Master.instance.Player != null)
            {
                float DystFromP = Vector3.Distance(transform.position, Master.instance.Player.position);
                // Volume falls with distance: 20 units away gives 0.5, and 5 units gives 2.
                float glosnosc = 10 / DystFromP;
                AudioManager.instance.Audio3S(Master.instance.Audio_Ryki[UnityEngine.Random.Range(1, 4)], UnityEngine.Random.Range(0.79f, 1.14f), glosnosc);
            }

            // In base the enemy either reverses, restarts from SpeedSetup when stopped, or stops.
            // Outside it always reverses, and a stopped enemy stays stopped because 0 * -1 is 0.
            if(WBazie)
            {
                if(ExtRandom<bool>.Chance(20, 50))
                {
                    if (speed != 0) speed = speed * -1;
                    else
                        speed = SpeedSetup;
                }
                else
                {
                    speed = 0;
                }
            }
            else
            {
                speed = speed * -1;
            }
            Anim.SetInteger("Kierunek", Mathf.CeilToInt(speed));
        }
    }
    IEnumerator CoSekunda()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            // The loop keeps waiting rather than ending until Master and a player exist.
            if (Master.instance == null || Master.instance.Player == null) continue;
            if (target == null) target = Master.instance.Player;

            DystFromTarget = Vector3.Distance(trans.position, Master.instance.Player.position);
            // Fires within 15 units while not already firing, and only if the player's x is below
            // this x plus 5: at x 10, a player at 14 qualifies but one at 16 does not.
            if (DystFromTarget < 15 && !Strzelam)
            {
                if (trans.position.x + 5 > Master.instance.Player.position.x)
                {
                    StartCoroutine(Fire());
                }
            }
        }
    }

    IEnumerator Fire()
    {
        AngleDAmp = Glowa.transform.eulerAngles.z;
        Celuje = true;
        Strzelam = true;

        // Timeline: 0.6 s of aiming, 0.6 s of red light and alarm, then the shot with its flash
        // shown for 0.2 s; about 1.4 s pass before Strzelam clears.
        yield return new WaitForSeconds(0.6F);
        RedLight.SetActive(true);
        AudioManager.instance.Audio1S(AlarmAudio, 1);
        yield return new WaitForSeconds(0.6F);
        RedLight.SetActive(false);

        FireSprite.SetActive(true);
        // Aiming stops as the shot fires, so the head keeps the angle it reached.
        Celuje = false;

        if (Master.instance.Player != null)
        {
            float DystFromP = Vector3.Distance(trans.position, Master.instance.Player.position);
            if (RodzajAmmo < 2) AudioManager.instance.Audio2FromString("Shot_Shel", 1F, 5/DystFromP);
            else AudioManager.instance.Audio2FromString("Gun_Laser", 1F, 5/DystFromP);
        }
        // The ammo kind is written to the shared LewelSpawn instance just before the projectile is
        // spawned from pool "P".
        LewelSpawn.instance.RodzajAmmo = RodzajAmmo;
        PathologicalGames.PoolManager.Pools["P"].Spawn(Pocisk, Cel.position, Cel.rotation);

        yield return new WaitForSeconds(0.2F);
        FireSprite.SetActive(false);
        Strzelam = false;

    }

    void FixedUpdate()
    {
        Rig.velocity = new Vector2(speed, Rig.velocity.y);

        //buja się na brzegu
        if(myAngle > 140 && myAngle < 250 && NadGlowaBool)
        {
            Rig.angularVelocity += speed * 200;
        }

        // The overlap is sampled after the check above, so that check uses the previous step's
        // result.
        NadGlowaBool = Physics2D.OverlapCircle(NadGlowa.position, 0.5F, Maski);

    }

    // Update is called once per frame
    void Update()
    {
        if (Master.instance.Player != null)
        {

            Celowanie();
        }
        myAngle = trans.eulerAngles.z;
    }

    private void Celowanie()
    {
        Vector3 dif = Master.instance.Player.position - Glowa.position;
        float kat = Mathf.Atan2(dif.y, dif.x) * Mathf.Rad2Deg;

        // Atan2 gives 0 for a target to the right; with the 270 offset, a player straight above
        // gives 90 + 270 = 360. SmoothDampAngle handles the wrap-around.
        kat += 270F;

        if (Celuje)
        {
            AngleDAmp = Mathf.SmoothDampAngle(AngleDAmp, kat, ref Vel, CelowanieSpeed);
            Glowa.transform.eulerAngles = new Vector3(Glowa.transform.eulerAngles.x, Glowa.transform.eulerAngles.y, AngleDAmp);
        }

    }

    public void ZmniejszPredkosc(float x)
    {
        // Example: with SpeedSetup 4 and speed 4, x = 3 gives 1.33, which is below 2 and sets
        // WylaczCelowanie.
        speed /= x;
        if (speed < SpeedSetup / 2) WylaczCelowanie = true;
    }

    public void AudioWalk()
    {
        if(Master.instance.Player != null)
        {
            float DystFromP = Vector3.Distance(trans.position, Master.instance.Player.position);
            // Step volume is 20 divided by the distance to the player, with a random pitch.
            AudioManager.instance.Audio2S(MechPss, UnityEngine.Random.Range(0.79F, 1.44F), 20 / DystFromP);
        }
    }


}
