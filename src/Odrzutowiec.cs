/*
 * Runs a touch-controlled, physics-driven body. EasyTouch touch start and touch up set and clear a
 * held flag. The Start coroutine hides animators and keeps CarControler's audio muted over several
 * frames, makes this transform the player and camera target, plays the unfold animation and sound,
 * then sets Stop and launches the body forward. FixedUpdate drives only once Stop is true: it
 * pushes along the body's facing, caps horizontal speed and eases angular velocity toward a target
 * picked from the held flag, the z angle and a ground probe.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Odrzutowiec : MonoBehaviour {
    public float Speed = 10;
    public float maxSpeed = 10;
    public float myAngle;
    public bool Dotyk;
    public Rigidbody2D Rig;
    public Transform teans;
    public bool IsGrounded;
    public LayerMask whatIsWall;
    public Transform Przod;
    public Transform Tyl;
    float MyAngleRot;
    float Vel;

    float Zmiekczone;

    public Animator Anim;

    public AudioClip Rozkladanie;

    public bool Stop;

    bool poczka;
    /// <summary>
    /// Paired with the removals in OnDisable, so a disabled object receives no touch callbacks.
    /// </summary>
    void OnEnable()
    {
        EasyTouch.On_TouchStart += On_TouchStart;
        EasyTouch.On_TouchUp += On_TouchUp;
        EasyTouch.On_Swipe += On_Swipe;
        EasyTouch.On_TouchDown += On_TouchDown;

    }
    void OnDisable()
    {
        EasyTouch.On_TouchStart -= On_TouchStart;
        EasyTouch.On_TouchUp -= On_TouchUp;
        EasyTouch.On_Swipe -= On_Swipe;
        EasyTouch.On_TouchDown -= On_TouchDown;
    }

    void On_TouchStart(Gesture gesture)
    {
        // Held for as long as the finger is down and read on every FixedUpdate.
        Dotyk = true;
    }

    void On_TouchUp(Gesture gesture)
    {
        Dotyk = false;
    }

    void On_Swipe(Gesture gesture)
    {
      
    }

    void On_TouchDown(Gesture gesture)
    {
       
      
    }
	
    IEnumerator Start () 
    {
        Anim.gameObject.SetActive(false);
        CarControler.instance.Anim.gameObject.SetActive(false);
        CarControler.instance.GetComponent<AudioSource>().mute = true;

        Rig = GetComponent<Rigidbody2D>();
        teans = transform;
        // The mute is set again after frames and delays, so it holds at each of these points until
        // the end of the sequence clears it.
        yield return null; yield return null;
        CarControler.instance.GetComponent<AudioSource>().mute = true;
        yield return null;
        CarControler.instance.GetComponent<AudioSource>().mute = true;
        CarControler.instance.Anim.gameObject.SetActive(false);
        Master.instance.Player = transform;
        CameraT.instance.Target = transform;
        yield return new WaitForSeconds(0.2f);
        CarControler.instance.GetComponent<AudioSource>().mute = true;
        yield return new WaitForSeconds(1f);
        Anim.gameObject.SetActive(true);
        CarControler.instance.Anim.gameObject.SetActive(true);
        CarControler.instance.Anim.Play("Odzywaanie", 0);
        AudioManager.instance.Audio4S(Rozkladanie,1f);
        yield return new WaitForSeconds(1);
        // Until this is set, FixedUpdate zeroes spin and holds vertical velocity at 2.
        Stop = true;
        // The next FixedUpdate caps this launch speed to maxSpeed, so with the default of 10, 40
        // becomes 10.
        Rig.velocity = new Vector2(40, Rig.velocity.y);
        CarControler.instance.GetComponent<AudioSource>().mute = false;

        yield return new WaitForSeconds(1);

    }
    void OnCollisionEnter2D(Collision2D other)
    {
        // The first hit sets the gate, and Poczekaj clears it 0.5 s later, so further hits in that
        // window play no sound.
        if (!poczka)
        {
            poczka = true;
            StartCoroutine(Poczekaj());
            AudioManager.instance.Audio1S(Master.instance.Audio_MetalCrash1, Random.Range(0.78f, 1.45f));
        }
    }
    IEnumerator Poczekaj()
    {

        yield return new WaitForSeconds(0.5f);
        poczka = false;
    }
	void FixedUpdate () {

        if (Stop)
        {
            // The body counts as grounded when either radius-1 probe overlaps a whatIsWall
            // collider.
            bool Przodd = Physics2D.OverlapCircle(Przod.position, 1, whatIsWall);
            bool tyll = Physics2D.OverlapCircle(Tyl.position, 1, whatIsWall);

            // Pitch follows x velocity; for example, 10 gives 0.5.
            GetComponent<AudioSource>().pitch = Rig.velocity.x / 20;

            if (Przodd || tyll)
            {
                IsGrounded = true;
            }
            else
            {
                IsGrounded = false;
            }

            // The sign is kept. For example, -14 with maxSpeed 10 becomes -10, and y is untouched.
            if (Mathf.Abs(GetComponent<Rigidbody2D>().velocity.x) > maxSpeed)
            {
                GetComponent<Rigidbody2D>().velocity = new Vector2(Mathf.Sign(GetComponent<Rigidbody2D>().velocity.x) * maxSpeed, GetComponent<Rigidbody2D>().velocity.y);

            }
            // The local x axis in world space, so the force of 50 follows the body's rotation.
            Vector3 dir = transform.TransformDirection(new Vector3(1, 0, 0));
            Rig.AddForce(new Vector2(dir.x, dir.y) * 50);
            myAngle = teans.rotation.eulerAngles.z;
            if (Dotyk)
            {
                // Lift to 20 applies only below height 15 and when z is under 180 or over 300.
                if (myAngle < 180 || myAngle > 300)
                {
                    if (transform.position.y < 15)
                    {
                        Rig.velocity = new Vector2(Rig.velocity.x, 20);
                    }
                }
                // Past 90 degrees, the target spin is 600 instead of 100.
                if (myAngle > 90 && myAngle < 270)
                {
                    MyAngleRot = 600;
                }
                else
                {
                    MyAngleRot = 100;
                }
            }
            else if (!IsGrounded)
            {
                // Both cases turn back toward 0. Between 90 and 270, the previous target is kept.
                if (myAngle < 90)
                {
                    MyAngleRot = -250;
                }
                if (myAngle > 270)
                {
                    MyAngleRot = +200;
                }
            }


            // Vel carries SmoothDamp's state between steps; the 0.2 s smoothing time keeps spin
            // changes gradual.
            Zmiekczone = Mathf.SmoothDamp(Zmiekczone, MyAngleRot, ref Vel, 0.2f);
            Rig.angularVelocity = Zmiekczone;

        }
        else
        {
            Rig.angularVelocity = 0;
            Rig.velocity = new Vector2(Rig.velocity.x, 2);
        }
	}
}
