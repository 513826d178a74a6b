/*
 * Drives a 2D player character through its Rigidbody2D. FixedUpdate probes ground and walls with
 * overlap circles and pushes the body along kierunek up to MaxSpeed. EasyTouch swipes start jumps,
 * down-slams and direction changes. The property setters do most of the side work: assigning
 * WidzizR/WidzizL, grounded, kierunek, wPrawoPatrz or RodzajBroni at once updates Animator
 * parameters and layers, facing rotation, audio mute and the active weapon objects, so these
 * should be set through the properties and not the Temp fields. Aktywacja takes camera and control
 * from CarControler, and Spadochron followed by Koniec hands them back and starts a new level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PathologicalGames;
using Prime31;
public class PlayerClass : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the most recently awakened PlayerClass; other scripts reach the player
    /// through it.
    /// </summary>
    public static PlayerClass instance;
    public Transform trans;
    public float SkalaWdol = 3f;
    public Transform LCheck, RChecl;
    public Transform GroundCheck;
    public GameObject OczyR, OczyL;
    public Transform Lufa, LufaUp, LufaDown, Lufa2, Pocisk;
    /// <summary>
    /// Cached in Awake; FixedUpdate, Jump, JumpDown and Spadochron all write its velocity.
    /// </summary>
    private Rigidbody2D myRig;
    public int StartKierunek = 1;
    #region Zmienne
    #region WidzizRB
    /// <summary>
    /// Backing field; writing it directly skips ObracajDoCelu and the "dubble" update done by the
    /// property.
    /// </summary>
    public bool WidzizRTemp;
    public bool WidzizR
    {
        get
        {
            return WidzizRTemp;
        }
        set
        {
            WidzizRTemp = value;
            // Runs before the "dubble" check, so facing and "Fire" are worked out from the new
            // value together with the current WidzizL; for example R=true with L=false faces 0
            // degrees and sets "dubble" false.
            ObracajDoCelu();
            if (WidzizLTemp && WidzizRTemp)
            {
                Anim.SetBool("dubble", true);
            }
            else
            {
                Anim.SetBool("dubble", false);
            }
        }
    }
    #endregion//
    #region WidzizLB
    public bool WidzizLTemp;
    public bool WidzizL
    {
        get
        {
            return WidzizLTemp;
        }
        set
        {
            WidzizLTemp = value;
            // Same order as WidzizR; when both sides are seen, ObracajDoCelu lets the left side
            // win the facing.
            ObracajDoCelu();
            if (WidzizLTemp && WidzizRTemp)
            {
                Anim.SetBool("dubble", true);
            }
            else
            {
                Anim.SetBool("dubble", false);
            }
        }
    }
    #endregion//
    #region GroundedB
    public bool groundedTemp;
    public bool grounded
    {
        get
        {
            return groundedTemp;
        }
        set
        {
            groundedTemp = value;
            // Muting follows ground contact: leaving the ground mutes this object's AudioSource
            // and landing unmutes it, and the mute flag is written only when it differs.
            if (!groundedTemp)
            {
                if ((GetComponent<AudioSource>().mute) == false)
                {
                    GetComponent<AudioSource>().mute = true;
                }
            }
            else
            {
                if ((GetComponent<AudioSource>().mute) == true)
                {
                    GetComponent<AudioSource>().mute = false;
                }
            }
            Anim.SetBool("ground", value);
            // Landing ends a jump: Wskoku, set by Jump or JumpDown, clears here and "hitJump"
            // resets, so the slam animation stops on the first ground contact.
            if (Wskoku == true && groundedTemp == true)
            {
                Wskoku = false;
                Anim.SetBool("hitJump", false);
            }
        }
    }
    #endregion//
    #region KierunekB
    public int kierunekTemp;
    public int kierunek
    {
        get
        {
            return kierunekTemp;
        }
        set
        {
            kierunekTemp = value;
            // The direction turns the sprite only while no target is seen; otherwise ObracajDoCelu
            // keeps it facing the target. Values other than -1 and 1, such as the 0 from
            // Spadochron, leave facing alone but still reach the animator.
            if (!WidzizR && !WidzizL)
            {
                if (kierunekTemp == -1)
                {
                    wPrawoPatrz = false;
                }
                else if (kierunekTemp == 1)
                {
                    wPrawoPatrz = true;
                }
            }
            Anim.SetInteger("kierunek", kierunekTemp);
        }
    }
    #endregion//
    #region wPrawoPatrzB
    public bool wPrawoPatrzTemp;
    public bool wPrawoPatrz
    {
        get
        {
            return wPrawoPatrzTemp;
        }
        set
        {
            wPrawoPatrzTemp = value;
            // true puts the Anim transform's local Y at 0 and false at 180; the angle check skips
            // the write when the rotation already matches.
            if (Anim.transform.localEulerAngles.y != 180f && !wPrawoPatrzTemp)
            {
                Anim.transform.localEulerAngles = new Vector3(Anim.transform.localEulerAngles.x, 180, Anim.transform.localEulerAngles.z);
            }
            else if (Anim.transform.localEulerAngles.y != 0f && wPrawoPatrzTemp)
            {
                Anim.transform.localEulerAngles = new Vector3(Anim.transform.localEulerAngles.x, 0, Anim.transform.localEulerAngles.z);
            }
        }
    }
    #endregion//
    #region MaxSpeed ForceSpeed JumpVel
    public float MaxSpeed, ForceSpeed;
    public float JumpVel;
    #endregion
    #region WhatisGround B
    public LayerMask whatIsGround;
    public LayerMask whatIsWall;
    /// <summary>
    /// Latched by a handled swipe so one drag triggers at most one action; On_TouchUp clears it.
    /// </summary>
    [HideInInspector] public bool bylSwipe;
    /// <summary>
    /// Radius of the ground probe at GroundCheck; bokiRadious below is the radius of the two wall
    /// probes.
    /// </summary>
    public float GroundRadious = 0.1f;
    public float bokiRadious = 0.1f;
    #endregion//
    #region Anim
    public Animator Anim;
    #endregion
    #region AktywacjaB
    public bool AktywacjaTemp;
    public bool Aktywacja
    {
        get
        {
            return AktywacjaTemp;
        }
        set
        {
            // Only true has effects: it disables the car controller if one exists, makes this
            // transform Master's player and the camera target with this framing, hides the
            // parachute and applies Master's chosen weapon; false only stores the value.
            AktywacjaTemp = value;
            if (value == true)
            {
                if (CarControler.instance != null)
                    {
                        CarControler.instance.enabled = false;
                    }
                    
                    Master.instance.Player = transform;
                CameraT.instance.Rownaj();
                CameraT.instance.Target = transform;
                CameraT.instance.Ramka = true;
                CameraT.instance.PozYPrzed = 2f;
                CameraT.instance.xSmooth = 1f;
                CameraT.instance.MocPRzyblizenia = 3f;
                SpadochronObj.SetActive(false);
                // Goes through the RodzajBroni setter so the weapon objects and animator layers
                // follow.
                RodzajBroni = Master.instance.WybranaBron;
            }
        }
    }
    #endregion//
    #region ZatrzymanieB
    public bool Stop;
    #endregion//
    #region Spadochr
    public GameObject SpadochronObj;
    public spadochron SpadochronSkr;
    #endregion
    #region broniaButoleB
    public GameObject[] Bronie;
    public GameObject[] BronieDubble;
    public int RodzajBroniTemp;
    public int RodzajBroni
    {
        get
        {
            return RodzajBroniTemp;
        }
        set
        {
            RodzajBroniTemp = value;
            // Weapon id to animator layer: ids 1 to 5 use the layer of the same number, ids 6 to 9
            // use layer id+1, and id 0 uses layer 6, set after the loops. For example 7 turns on
            // Bronie[7] and sets layer 8 to weight 1.
            for (int bron = 0; bron < Bronie.Length+1; bron++)
            {
                if (bron == RodzajBroniTemp)
                {
                    Bronie[bron].SetActive(true);
                    if (BronieDubble[bron] != null)
                    {
                        BronieDubble[bron].SetActive(true);
                    }
                    if (bron > 0 && bron < 6)
                    {
                        Anim.SetLayerWeight(bron, 1);
                    }
                    else if (bron == 6)
                    {
                        print("!!!!!!!!!!!!!");
                        Anim.SetLayerWeight(7, 1);
                    }
                    else if (bron == 7)
                    {
                        print("!!!!!!!!!!!!!");
                        Anim.SetLayerWeight(8, 1);
                    }
                    else if (bron == 8)
                    {
                        print("!!!!!!!!!!!!!");
                        Anim.SetLayerWeight(9, 1);
                    }
                    else if (bron == 9)
                    {
                        print("!!!!!!!!!!!!!");
                        Anim.SetLayerWeight(10, 1);
                    }
                }
                else
                {
                    // Switching off: ids below 6 turn off both their objects, ids 7 to 9 only
                    // their Bronie entry, and index 6 is handled after the loops.
                    if (bron < 6)
                    {
                        Bronie[bron].SetActive(false);
                        if (BronieDubble[bron] != null)
                        {
                            BronieDubble[bron].SetActive(false);
                        }
                    }
                    if (bron == 7)
                    {
                        Bronie[7].SetActive(false);
                    }
                    if (bron == 8)
                    {
                        Bronie[8].SetActive(false);
                    }
                    if (bron == 9)
                    {
                        Bronie[9].SetActive(false);
                    }
                }
            }
            // Zeroes every other layer: for ids below 6 all layers except the one equal to the id,
            // for 6 and up all except id+1. For id 8 every layer but 9 goes to 0; for id 0 layer 0
            // keeps its weight.
            for (int warstwa = 0; warstwa < Anim.layerCount; warstwa++)
            {
                if (warstwa != RodzajBroniTemp && RodzajBroniTemp < 6)
                {
                    Anim.SetLayerWeight(warstwa, 0);
                }
                else if (warstwa - 1 != RodzajBroniTemp && RodzajBroniTemp >= 6)
                {
                    Anim.SetLayerWeight(warstwa, 0);
                }
            }
            if (RodzajBroniTemp == 0)
            {
                Anim.SetLayerWeight(6, 1);
            }
            // Index 6 has both objects turned off here for every other id.
            if (RodzajBroniTemp!=6)
            {
                Bronie[6].SetActive(false);
                BronieDubble[6].SetActive(false);
            }
        }
    }
    #endregion//
    #region wyrzutniaG
    public Transform WyrzutniaG;
    public Transform Granat;
    public AudioClip JumpAudioGranad;
    public Transform Uska,RekaGun;
    #endregion//
    #endregion
    /// <summary>
    /// Aktywuj also runs from OnEnable, which Unity calls before Start when the object is first
    /// enabled.
    /// </summary>
    void Start()
    {
        Aktywuj();
    }
    /// <summary>
    /// Runs before OnEnable and Start, so instance and myRig are ready when Aktywuj and the
    /// handlers use them.
    /// </summary>
    void Awake()
    {
        myRig = GetComponent<Rigidbody2D>();
        instance = this;
    }
    /// <summary>
    /// kierunek is set first, so a StartKierunek of -1 turns the sprite to 180, and then
    /// wPrawoPatrz = true turns it back to 0. After that, Aktywacja takes over camera and control,
    /// and the eye coroutine starts.
    /// </summary>
    void Aktywuj()
    {
        kierunek = StartKierunek;
        wPrawoPatrz = true;
        Aktywacja = true;
        StartCoroutine(CoJakisCZas());
    }
    /// <summary>
    /// Subscriptions are paired with removals in OnDisable, so they drop when Koniec or GdyZabity
    /// deactivate this object.
    /// </summary>
    void OnEnable()
    {
        Aktywuj();
        EasyTouch.On_TouchStart += On_TouchStart;
        EasyTouch.On_TouchUp += On_TouchUp;
        EasyTouch.On_Swipe += On_Swipe;
        Master.GdyZabity += GdyZabity;
    }
    void OnDisable()
    {
        EasyTouch.On_TouchStart -= On_TouchStart;
        EasyTouch.On_TouchUp -= On_TouchUp;
        EasyTouch.On_Swipe -= On_Swipe;
        Master.GdyZabity -= GdyZabity;
    }
    void On_TouchStart(Gesture gesture)
    {
        
    }
    void On_TouchUp(Gesture gesture)
    {
        bylSwipe = false;
    }
    void On_Swipe(Gesture gesture)
    {
        Debug.Log("DZILA?");
        if (!Stop && !bylSwipe)
        {
            if (gesture.swipe == EasyTouch.SwipeType.Up)
            {
                // An up swipe latches bylSwipe only when it actually jumps, so an airborne up
                // swipe can still be followed by another gesture in the same drag. A down swipe
                // latches even in the air.
                if (grounded)
                {
                    bylSwipe = true;
                    print("UP");
                    StartCoroutine(Jump());
                }
            }
            else if (gesture.swipe == EasyTouch.SwipeType.Down)
            {
                bylSwipe = true;
                if (grounded)
                {
                    print("DOWN");
                    StartCoroutine(JumpDown());
                }
            }
            else if (gesture.swipe == EasyTouch.SwipeType.Left)
            {
                bylSwipe = true;
                print("LEFT");
                // Flips only from 1 to -1. When the left side is seen, the sprite also turns to
                // face it.
                if (kierunek == 1)
                {
                    kierunek = -1;
                }
                if (WidzizL)
                {
                    wPrawoPatrz = false;
                }
            }
            else if (gesture.swipe == EasyTouch.SwipeType.Right)
            {
                print("RIGHT");
                bylSwipe = true;
                if (kierunek == -1)
                {
                    kierunek = 1;
                }
                if (WidzizR)
                {
                    wPrawoPatrz = true;
                }
            }
        }
    }
    /// <summary>
    /// Bounces off walls: touching only the left wall while kierunek is -1 sets 1, and touching
    /// only the right wall while it is 1 sets -1. Touching both changes nothing. The contact flags
    /// hold the values from the last FixedUpdate.
    /// </summary>
    void Update()
    {
        if (dotykLewy && !dotykPrawy && kierunek == -1)
        {
            kierunek = 1;
        }
        else if (!dotykLewy && dotykPrawy && kierunek == 1)
        {
            kierunek = -1;
        }
        Anim.SetFloat("SppedY", myRig.velocity.y);
    }
    /// <summary>
    /// NaZiemi is the raw probe result each physics step; grounded copies it only on a change, so
    /// its setter's side effects run once per transition.
    /// </summary>
    public bool NaZiemi, Wskoku;
    public bool dotykLewy, dotykPrawy;
    void FixedUpdate()
    {
        NaZiemi = (Physics2D.OverlapCircle(GroundCheck.position, GroundRadious, whatIsGround));
        dotykLewy = (Physics2D.OverlapCircle(LCheck.position, bokiRadious, whatIsWall));
        dotykPrawy = (Physics2D.OverlapCircle(RChecl.position, bokiRadious, whatIsWall));
        // Pushes only while the speed along kierunek is below MaxSpeed. For example kierunek -1
        // with vx -3 and MaxSpeed 5 gives 3 < 5, so force is applied. Stop blocks both the push
        // and the clamp.
        if (kierunek * myRig.velocity.x < MaxSpeed && !Stop)
        {
            myRig.AddForce(Vector2.right * kierunek * ForceSpeed);
        }
        // The clamp keeps vertical velocity, so jumps are untouched; vx 6.2 with MaxSpeed 5
        // becomes 5.
        if (Mathf.Abs(myRig.velocity.x) > MaxSpeed && !Stop)
        {
            myRig.velocity = new Vector2(Mathf.Sign(myRig.velocity.x) * MaxSpeed, myRig.velocity.y);
        }
        if (NaZiemi && !grounded)
        {
            grounded = true;
        }
        else if (!NaZiemi && grounded)
        {
            grounded = false;
        }
    }
    IEnumerator Jump()
    {
        // Waits for the next fixed step, then replaces only the vertical velocity, keeping
        // horizontal speed.
        yield return new WaitForFixedUpdate();
        myRig.velocity = new Vector2(myRig.velocity.x, JumpVel);
        Wskoku = true;
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        // Objects on layer 18 are collected as coins. Each coin is deactivated, not destroyed, the
        // counter goes up, a pooled particle spawns at the coin, and the coin sound plays with
        // pitch between 0.88 and 1.11.
        if (other != null && other.gameObject.layer == 18)
        {
            other.gameObject.SetActive(false);
            Master.instance.Coins += 1;
            PoolManager.Pools["P"].Spawn(Master.instance.CoinParticle, other.transform.position, Quaternion.identity);
            AudioManager.instance.Audio2S(Master.instance.Audio_Coin, Random.Range(0.88f, 1.11f), 1);
        }
    }
    /// <summary>
    /// Down-slam: a hop at 15 upward, then after 0.2 s Master.Wdol at y-1 and x-1 when kierunek is
    /// -1 or x+0.3 when it is 1. The body is then driven down at -12. With kierunek 0, Wdol is
    /// skipped. Stop is checked only at the start.
    /// </summary>
    IEnumerator JumpDown()
    {
        if (!Stop)
        {
            myRig.velocity = new Vector2(myRig.velocity.x, 15);
            Anim.SetBool("hitJump", true);
            yield return new WaitForSeconds(0.2f);
            if (kierunek == -1)
            {
                Master.instance.Wdol(new Vector2(trans.position.x - 1f, trans.position.y - 1), SkalaWdol);
            }
            else if (kierunek == 1)
            {
                Master.instance.Wdol(new Vector2(trans.position.x + 0.3f, trans.position.y - 1), SkalaWdol);
            }
            myRig.velocity = new Vector2(myRig.velocity.x, -12);
            yield return new WaitForSeconds(0.01f);
            // Set after the downward push so the grounded setter clears it and "hitJump" on
            // landing.
            Wskoku = true;
            Anim.SetBool("hitJump", true);
        }
    }
    /// <summary>
    /// Alternates OczyR and OczyL every 0.1 s while the object is active, starting one frame after
    /// launch.
    /// </summary>
    IEnumerator CoJakisCZas()
    {
        yield return null;
        while (gameObject.activeSelf)
        {
            OczyR.SetActive(false);
            OczyL.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            OczyR.SetActive(true);
            OczyL.SetActive(false);
            yield return new WaitForSeconds(0.1f);
        }
        yield break;
    }
    /// <summary>
    /// Left wins over right when both are seen. "Fire" is set true only while grounded, and
    /// grounded changes do not call this, so a target first seen in the air leaves "Fire" unchanged
    /// until WidzizR or WidzizL is next assigned.
    /// </summary>
    void ObracajDoCelu()
    {
        if (WidzizL)
        {
            wPrawoPatrz = false;
        }
        else if (WidzizR)
        {
            wPrawoPatrz = true;
        }
        if ((WidzizR) || (WidzizL))
        {
            if (grounded)
            {
                Anim.SetBool("Fire", true);
            }
        }
        else
        {
            Anim.SetBool("Fire", false);
        }
    }
    /// <summary>
    /// Fire0 has no ammo check. Every FireN sets LewelSpawn.RodzajAmmoPlayer just before spawning
    /// Pocisk from pool "P" at its barrel.
    /// </summary>
    public void Fire0()//bow
    {
        LewelSpawn.instance.RodzajAmmoPlayer = 0;
        PoolManager.Pools["P"].Spawn(Pocisk, Lufa.position, Lufa.transform.rotation);
        AudioManager.instance.Audio2S(Master.instance.Gun_Bow, Random.Range(0.82f, 1.23f), 1);
    }
    /// <summary>
    /// Fire1 to Fire4 take one unit of their own ammo and also eject Uska from pool "Baza" at
    /// RekaGun.
    /// </summary>
    public void Fire1()
    {
        if (SprawdzCzySaNaboje(1))
        {
            Master.instance.AmmoChange(1, -1);
            LewelSpawn.instance.RodzajAmmoPlayer = 1;
            PoolManager.Pools["Baza"].Spawn(Uska, RekaGun.position, Quaternion.identity);
            PoolManager.Pools["P"].Spawn(Pocisk, Lufa.position, Lufa.transform.rotation);
            AudioManager.instance.Audio2FromString("GunSilent",Random.Range(0.82f, 1.23f), 1);
        }
    }
    public void Fire2()
    {
        if (SprawdzCzySaNaboje(2))
        {
            Master.instance.AmmoChange(2, -1);
            LewelSpawn.instance.RodzajAmmoPlayer = 2;
            PoolManager.Pools["Baza"].Spawn(Uska, RekaGun.position, Quaternion.identity);
            PoolManager.Pools["P"].Spawn(Pocisk, Lufa.position, Lufa.transform.rotation);
            AudioManager.instance.Audio2FromString("Shot_Shel",Random.Range(0.82f, 1.23f), 1);
        }
    }
    public void Fire3()
    {
        if (SprawdzCzySaNaboje(3))
        {
            Master.instance.AmmoChange(3, -1);
            LewelSpawn.instance.RodzajAmmoPlayer = 3;
            PoolManager.Pools["Baza"].Spawn(Uska, RekaGun.position, Quaternion.identity);
            PoolManager.Pools["P"].Spawn(Pocisk, Lufa.position, Lufa.transform.rotation);
            AudioManager.instance.Audio2FromString("Gun_ShotGun", Random.Range(0.82f, 1.23f), 1);
        }
    }
    public void Fire4()
    {
        if (SprawdzCzySaNaboje(4))
        {
            Master.instance.AmmoChange(4, -1);
            LewelSpawn.instance.RodzajAmmoPlayer = 4;
            PoolManager.Pools["Baza"].Spawn(Uska, RekaGun.position, Quaternion.identity);
            PoolManager.Pools["P"].Spawn(Pocisk, Lufa.position, Lufa.transform.rotation);
            AudioManager.instance.Audio2S(Master.instance.Gun_Machine,Random.Range(0.82f, 1.23f), 1);
        }
    }
    public void Fire5()
    {
        if (SprawdzCzySaNaboje(5))
        {
            Master.instance.AmmoChange(5, -1);
            LewelSpawn.instance.RodzajAmmoPlayer = 5;
            PoolManager.Pools["P"].Spawn(Pocisk, Lufa.position, Lufa.transform.rotation);
            AudioManager.instance.Audio2FromString("Gun_Laser", Random.Range(0.82f, 1.23f), 1);
        }
    }
    public void Fire6()
    {
        if (SprawdzCzySaNaboje(6))
        {
            Master.instance.AmmoChange(6, -1);
            LewelSpawn.instance.RodzajAmmoPlayer = 6;
            // Unlike Fire1 to Fire4, Uska spawns at Lufa with its rotation.
            PoolManager.Pools["Baza"].Spawn(Uska, Lufa.position, Lufa.rotation);
            PoolManager.Pools["P"].Spawn(Pocisk, Lufa.position, Lufa.transform.rotation);
            AudioManager.instance.Audio2S(Master.instance.Gun_Short_Burst, Random.Range(1.12f, 1.43f), 1);
        }
    }
    /// <summary>
    /// Fires from Lufa2 with kind 6. It checks Ammo[6] but calls no AmmoChange, so a Fire6b shot
    /// alone takes nothing from Ammo[6].
    /// </summary>
    public void Fire6b()
    {
        if (SprawdzCzySaNaboje(6))
        {
            LewelSpawn.instance.RodzajAmmoPlayer = 6;
            PoolManager.Pools["Baza"].Spawn(Uska, Lufa2.position, Lufa2.rotation);
            PoolManager.Pools["P"].Spawn(Pocisk, Lufa2.position, Lufa2.transform.rotation);
            AudioManager.instance.Audio2S(Master.instance.Gun_Short_Burst, Random.Range(1.12f, 1.43f), 1);
        }
    }
    /// <summary>
    /// One unit of ammo 7 pays for three shots that Fire7E spawns on successive frames.
    /// </summary>
    public void Fire7()
    {
        if (SprawdzCzySaNaboje(7))
        {
            Master.instance.AmmoChange(7, -1);
            StartCoroutine(Fire7E());
        }
    }
    /// <summary>
    /// Main barrel with kind 5, then LufaDown and LufaUp with kind 6, one frame apart.
    /// </summary>
    IEnumerator Fire7E()
    {
        yield return null;
        LewelSpawn.instance.RodzajAmmoPlayer = 5;
        PoolManager.Pools["P"].Spawn(Pocisk, Lufa.position, Lufa.transform.rotation);
        AudioManager.instance.Audio2FromString("Gun_Laser", Random.Range(1.82f, 2.23f), 1);
        yield return null;
        LewelSpawn.instance.RodzajAmmoPlayer = 6;
        PoolManager.Pools["P"].Spawn(Pocisk, LufaDown.position, LufaDown.transform.rotation);
        yield return null;
        LewelSpawn.instance.RodzajAmmoPlayer = 6;
        PoolManager.Pools["P"].Spawn(Pocisk, LufaUp.position, LufaUp.transform.rotation);
        AudioManager.instance.Audio2S(Master.instance.Gun_Short_Burst, Random.Range(1.12f, 2.43f), 1);
    }
    /// <summary>
    /// Uses kind 5 like Fire5, with a different sound.
    /// </summary>
    public void Fire8()
    {
        if (SprawdzCzySaNaboje(8))
        {
            Master.instance.AmmoChange(8, -1);
            LewelSpawn.instance.RodzajAmmoPlayer = 5;
            PoolManager.Pools["P"].Spawn(Pocisk, Lufa.position, Lufa.transform.rotation);
            AudioManager.instance.Audio2FromString("weapon_laser_009",Random.Range(0.82f, 1.23f), 1);
        }
    }
    /// <summary>
    /// Shakes the camera before firing kind 7.
    /// </summary>
    public void Fire9()
    {
        if (SprawdzCzySaNaboje(9))
        {
            CameraT.instance.Shake(0.7f, 0.6f);
            Master.instance.AmmoChange(9, -1);
            LewelSpawn.instance.RodzajAmmoPlayer = 7;
            PoolManager.Pools["P"].Spawn(Pocisk, Lufa.position, Lufa.transform.rotation);
            AudioManager.instance.Audio2FromString("railgun_003", Random.Range(0.82f, 1.23f), 1);
        }
    }
    /// <summary>
    /// Ammo is indexed by weapon id. At zero it asks Master to switch weapon and returns false, so
    /// an empty shot causes a weapon switch instead of firing.
    /// </summary>
    bool SprawdzCzySaNaboje(int i)
    {
        if (Master.instance.Ammo[i] > 0)
        {
            return true;
        }
        else
        {
            Master.instance.ZmienBronBoBrakAmmo();
            return false;
        }
    }
    /// <summary>
    /// Only i == 0 does anything. The grenade spawns from pool "Baza" at WyrzutniaG and flies along
    /// the launcher's local +X at speed 20, with z dropped; a launcher turned 90 degrees gives
    /// velocity (0, 20). The camera zoom is then set to 10.
    /// </summary>
    public void FireUtitiles(int i)
    {
        if (i == 0)
        {
            print("Fire");
            Transform nowyGranat = PoolManager.Pools["Baza"].Spawn(Granat, WyrzutniaG.position, WyrzutniaG.rotation);
            Vector3 kierunekRzutu = WyrzutniaG.TransformDirection(new Vector3(1, 0, 0));
            nowyGranat.GetComponent<Rigidbody2D>().velocity = new Vector2(kierunekRzutu.x,kierunekRzutu.y) * 20;
            AudioManager.instance.Audio3S(JumpAudioGranad, Random.Range(0.78f, 1.45f), 1);
            CameraT.instance.Przyblizenie = 10;
        }
    }
    /// <summary>
    /// Stops the body, leaves only layer 0 weighted and hides every weapon. It plays the parachute
    /// clip and sets kierunek 0 so FixedUpdate's push is zero. The parachute ends at 2.25 s, and a
    /// 3 s tween moves trans to the car, then calls Koniec. It sets Go.defaultEaseType, which stays
    /// set for later tweens, and needs CarControler.instance.
    /// </summary>
    public void Spadochron()
    {
        myRig.velocity = new Vector3(0, 0);
        for (int bron = 0; bron < Bronie.Length; bron++)
        {
            if (bron == 0)
            {
                Anim.SetLayerWeight(bron, 1);
            }
            else
            {
                Anim.SetLayerWeight(bron, 0);
            }
            Bronie[bron].SetActive(false);
            if (BronieDubble[bron] != null)
            {
                BronieDubble[bron].SetActive(false);
            }
        }
        // Weapon 9 runs on layer 10, one past the last weapon index.
        Anim.SetLayerWeight(10, 0);
        Anim.Play("Player_Spadochron", 0);
        kierunek = 0;
        SpadochronObj.SetActive(true);
        SpadochronSkr.AnimStart();
        StartCoroutine(SpadochronE(3f));
        Go.defaultEaseType = GoEaseType.QuadOut;
        Go.to(trans, 3f, new GoTweenConfig().position(CarControler.instance.trans.position, false).onComplete((c) =>
        {
            Koniec();
        }));
    }
    /// <summary>
    /// The pool is built first. Then this object is deactivated, which stops its coroutines and
    /// unsubscribes its handlers through OnDisable. The car is re-enabled with its Kontener reset,
    /// the camera and Master are retargeted and reframed, and a new level starts.
    /// </summary>
    void Koniec()
    {
        LewelSpawn.instance.StworzPoola();
        gameObject.SetActive(false);
        CarControler.instance.enabled = true;
        CarControler.instance.Kontener.gameObject.SetActive(true);
        CarControler.instance.Kontener.localPosition = Vector3.zero;
        CarControler.instance.Odpal();
        CameraT.instance.SpeedZoom = 0.4f;
        CameraT.instance.Target = CarControler.instance.trans;
        Master.instance.Player = CarControler.instance.trans;
        CameraT.instance.PozXKamery = 0f;
        CameraT.instance.PozYKamery = -3f;
        CameraT.instance.Ramka = false;
        CameraT.instance.PozYPrzed = 5f;
        CameraT.instance.YTime = 0.2f;
        CameraT.instance.MocPRzyblizenia = 1f;
        CameraT.instance.Przyblizenie = 4f;
        LewelSpawn.instance.spamujBaze = false;
        LewelSpawn.instance.NowyLewel();
    }
    /// <summary>
    /// Deactivates the player. If the single-use item Store.Skila is owned, it is consumed and the
    /// array saved. The camera then follows a pooled Rip spawned where the player died.
    /// </summary>
    void GdyZabity()
    {
        Master.instance.KamiezlkaKul = false;
        Master.instance.JestemMartwy = true;
        gameObject.SetActive(false);
        if (StoreManager.instance.SingleUseIrems[(int)Store.Skila])
        {
            StoreManager.instance.SingleUseIrems[(int)Store.Skila] = false;
            Save.SaveBoolArray("SingleUseIrems", StoreManager.instance.SingleUseIrems);
        }
        Master.instance.KamiezlkaKul = false;
        CameraT.instance.Target = PoolManager.Pools["P"].Spawn(Master.instance.Rip, trans.position, Quaternion.identity);
    }
    /// <summary>
    /// With Spadochron's 3 s this waits 2.25 s, so the parachute's end animation starts before the
    /// tween finishes.
    /// </summary>
    public IEnumerator SpadochronE(float time)
    {
        yield return new WaitForSeconds(time*3/4);
        SpadochronSkr.AnimKoniec();
    }
    /// <summary>
    /// StartCoroutine needs this GameObject active, and GdyZabity deactivates it, so it must be
    /// re-enabled first; that also reruns Aktywuj through OnEnable.
    /// </summary>
    public void OdradzaniePoSmierci()
    {
        StartCoroutine(OdradzaniePoSmierciE());
    }
    /// <summary>
    /// Stop blocks movement and swipes during the respawn clip. Two frames after it starts, only
    /// layer 0 keeps weight. After 1.4 s the chosen weapon is reapplied through RodzajBroni and
    /// Stop and JestemMartwy clear.
    /// </summary>
    IEnumerator OdradzaniePoSmierciE()
    {
        Stop = true;
        Anim.Play("Odzywanie", 0);
        yield return null;
        yield return null;
        for (int warstwa = 0; warstwa < Anim.layerCount; warstwa++)
        {
            if (warstwa != 0)
            {
                Anim.SetLayerWeight(warstwa, 0);
            }
            else
            {
                Anim.SetLayerWeight(warstwa, 1);
            }
        }
        yield return new WaitForSeconds(1.4f);
        RodzajBroni = Master.instance.WybranaBron;
        Stop = false;
        Master.instance.JestemMartwy = false;
        Stop = false;
    }
}
