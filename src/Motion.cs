/*
 * Each time the object is enabled, it arcs up and then homes onto the player. It picks a point a
 * random 4–12 units above and about 1.9 units to either side. Every frame it blends that point
 * toward the player's position and pulls itself toward the result with a growing speed. The
 * collider stays off for roughly the first 0.3 seconds, and the loop ends when the object is
 * deactivated.
 */
using UnityEngine;
using System.Collections;
using System;

public class Motion : MonoBehaviour 
{

	private GoTween _tween;
	public Transform trans;
	public float speedX;
	public float speedY;
    public float wgore;
	private float vel = 0.0F;
	private float vel2 = 0.0F;
	private float vel3 = 0.0F;
	Vector3 PozTemp=Vector3.zero;
	float Ytemp=0;
	float Xtemp=0;
	float sppedTemp=0;
	float timeTemp=0.0f;
    private float zmiekczenie = 0.0f;
    public CircleCollider2D kol;
    private float skala1 = 0.00f;
    private float skala2 = 0.00f;
    public Transform target;

	void Awake()
	{
		trans = transform;
	}	


    void OnEnable()
    {

        AnimStart();
  
    }

    void AnimStart()
    {
        Anim();

    }

    void Anim()
    {


        if (ExtRandom<int>.SplitChance())
        {
            wgore = -1f;
        }
        else
        {
            wgore = 1f;
        }
        if (gameObject.activeSelf)
        {
            StartCoroutine(AnimT());
        }



    }

    IEnumerator AnimT()
    {
        target = Master.instance.Player.transform;
        Vector3 StartPoz = trans.position;
        PozTemp = Vector3.zero;
        // The integer overload of Random.Range gives 4 to 12, never 13.
        Ytemp = StartPoz.y + UnityEngine.Random.Range(4, 13);
        Xtemp = StartPoz.x+UnityEngine.Random.Range(-1.89f, 1.98f);
        timeTemp = 1f;
        sppedTemp = 5f;
        skala1 = 0f;
        skala2 = 0f;
        kol.enabled = false;


        while (gameObject.activeSelf )
        {
            timeTemp = Mathf.SmoothDamp(timeTemp, 0.000001f, ref vel3, 0.5f);
            skala1 = skala1 + 1f * Time.deltaTime;
            skala2 = skala2 + 2f * Time.deltaTime;
            // skala1 grows by 1 per second, so the collider switches on about 0.3 s after
            // enabling.
            if (skala1>=0.3f && kol.enabled == false)
            {
                kol.enabled = true;
            }
            // Lerp clamps t to 1, so Y aims fully at the player after about 1 s and X after 0.5 s.
            // Early on the target stays near the random start point.
            Ytemp = Mathf.Lerp(Ytemp, target.position.y, skala1);
            Xtemp = Mathf.Lerp(Xtemp, target.position.x, skala2);
            yield return new WaitForEndOfFrame();

            sppedTemp = sppedTemp + 10f * Time.deltaTime;
       
            // The speed starts at 5 and rises by 10 per second. At 60 fps after 1 s, the factor is
            // 15 × 1/60 = 0.25 of the remaining distance per frame.
            trans.position = Vector3.Lerp(trans.position, new Vector3(Xtemp, Ytemp, target.position.z), sppedTemp*Time.deltaTime);
        }
    }


    void OnDespawned()
	{
        
        if (_tween != null)
        {
            _tween.destroy();
        }

	}

	


}
