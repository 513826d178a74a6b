/*
 * Drives a wheel's squeal sound and particles. Each frame it reads the Rigidbody's x velocity and
 * angular velocity (degrees per second). While CarSkr.graunded is true, x velocity is under 2 and
 * spin is below -50, the AudioSource volume is 0.4 and Part emits. Otherwise volume is 0.01 and
 * emission is off.
 */
using UnityEngine;

public class kolo : MonoBehaviour
{

    public float vel;
    public float VelR;
    public Rigidbody2D Rig;
    public CarControler CarSkr;
    private float piszcz = 0f;
    private float vell = 0.01f;
    private float liczba = 0f;
    public ParticleSystem Part;


    void Start()
    {
        piszcz = 0f;
        liczba = 0f;

        GetComponent<AudioSource>().volume = 0f;
        Part.GetComponent<ParticleSystem>().enableEmission = false;

    }

    void Update()
    {
        vel = Rig.velocity.x;
        VelR = gameObject.GetComponent<Rigidbody2D>().angularVelocity;

        // For example, vel 1 and VelR -120 while grounded give a squeal, while vel 5 at the same
        // spin stays at 0.01.
        if (vel < 2f && VelR < -50f && CarSkr.graunded)
        {

            piszcz = 0.4f;
            Part.GetComponent<ParticleSystem>().enableEmission = true;
            liczba += 1f;

        }
        else
        {
            GetComponent<AudioSource>().volume = 0f;
            piszcz = 0.01f;
            Part.GetComponent<ParticleSystem>().enableEmission = false;

        }
        // This final write overrides the 0 set in the else branch, so the quiet volume is 0.01
        // rather than 0.
        GetComponent<AudioSource>().volume = piszcz;
    }
}
