/*
 * Moves an orthographic camera after a target and animates a child transform, kont. FixedUpdate
 * eases x toward Target, damps y toward a goal height that rises when the target is above
 * PozYPrzed, and damps orthographicSize toward liczba. A nonzero Przyblizenie overrides liczba.
 * Update lerps kont toward (PozXKamery, PozYKamery) unless Shanikng is set. Shake and Rownaj move
 * kont through _tween and finish in Prostuj, which clears that flag.
 */
using UnityEngine;

public class CameraT : MonoBehaviour {
	public Transform Target;
	public Transform trans;
	private float targetX;
	private float targetY;
	public float OdlegloscX;
	public float OdlegloscY;
	public Camera Kamera;
	public float xMargin = 1f;	
	public float yMargin = 1f;
	public float xSmooth = 0.5f;	
	public float ySmooth = 0.5f;	
	private float vel;
	private float vel1;
	public float SizeD;
	public float liczba;
	public float YTime=0.4f;
	public float DefouldY=1.6f;
	public float PozYPrzed=5f;
	public float PozY;	
	private float PozYtemp;
	public float PozYDamp;
	public float pozKamStart=5.5f;
	public float PozKamStartTemp=5.5f;
	public float SpeedZoom=0.4f;

	public static CameraT instance;
	public float Przyblizenie;
	public float MocPRzyblizenia=1f;

	public Transform kont;
	public float PozXKameryTemp;
		/// <summary>
		/// The setter stores the value, but when the screen's height/width ratio is above 0.6, any
		/// value over 4 is stored 2 lower. For example, 7.6 on a 1024x768 screen gives a ratio of
		/// 0.75 and is stored as 5.6; on 1920x1080 the ratio is 0.5625 and it stays 7.6.
		/// </summary>
		public float PozXKamery {
    	get{ 
    		  return PozXKameryTemp;
    	}
    	set{
    		  PozXKameryTemp=value;

			float planWysokosc=Screen.height;
			float planDlugosc=Screen.width;
			
			float proporcja = planWysokosc / planDlugosc;
			if(value>4f && proporcja>0.6f)
			PozXKameryTemp=value-2.0f;

    	  }
    }

    public float PozYKamery=0;
    public bool Ramka;
	// Use this for initialization
	void Start () {
		instance=this;
		trans=transform;
		PozY=trans.position.y;
		PozYtemp=PozY;	
		PozXKamery=7.6f;

	}
 private bool Shanikng;
     private GoTween _tween;

	// Update is called once per frame
	void Update () {
		// While a shake runs, the lerp is skipped so it does not pull kont back toward rest
		// mid-shake.
		if (!Shanikng)
				kont.localPosition = Vector3.Lerp (kont.localPosition, new Vector3 (PozXKamery, PozYKamery, kont.localPosition.z), 2f * Time.deltaTime);

	}

	void FixedUpdate()
	{
		if(Target!=null)
		{
			targetX =trans.position.x;
			targetY =trans.position.y;

			
				targetX = Mathf.Lerp (targetX, Target.position.x, xSmooth * Time.deltaTime);

				PozYDamp=Mathf.SmoothDamp(PozYDamp,PozYtemp,ref vel1,YTime);
			
			
				
			
				trans.position = new Vector3 (targetX, PozYDamp, trans.position.z);
				
						// Above PozYPrzed, zoom grows with height while the target is less than 8
						// units over it. The y goal rises by the excess height, capped at 14
						// unless LewelSpawn reports wBazie. For example, with PozY 1.6 and
						// PozYPrzed 5, a target at y 20 outside base is capped to 14, giving a
						// goal of 10.6. At exactly PozYPrzed neither branch runs, so the previous
						// goals stay.
						if(Target.position.y>PozYPrzed)	
						{
							if(Target.position.y-PozYPrzed<8)
					 		liczba=6f+Target.position.y/MocPRzyblizenia-PozYPrzed;
					 		
					 	
					 		float wysokosc=Target.position.y;
					 		if(wysokosc>14f && !LewelSpawn.instance.wBazie)
					 		wysokosc=14f;

							PozYtemp=PozY+(wysokosc-PozYPrzed);
						}
				else if(Target.position.y<PozYPrzed)
				{
					liczba=pozKamStart;

				PozYtemp=PozY;
				}
				if(Przyblizenie!=0)
				liczba=Przyblizenie;

					SizeD=Mathf.SmoothDamp(SizeD,liczba,ref vel,SpeedZoom);
				Kamera.orthographicSize=SizeD;
			 				
		
		}
	}

	bool CheckXMargin()
	{
		OdlegloscX=Mathf.Abs(trans.position.x-Target.position.x);
		return OdlegloscX > xMargin;
	}
	bool CheckYMargin ()
	{
		OdlegloscY=Mathf.Abs(trans.position.y-Target.position.y);
		if(OdlegloscY>5.0f)
			ySmooth=3f;
			else
			ySmooth=2f;
		return OdlegloscY > yMargin;
	}
	
	public void Shake(float moc,float time)
	{
		// The flag is set first so Update stops lerping. In slow motion no tween starts, and
		// Prostuj snaps kont back at once.
		Shanikng=true;
	    if(_tween!=null)
	    _tween. destroy();
	      Go.removeTween(_tween);
	      if(!Master.instance.WSlowMo)
		  {
		    kont.localPosition=new Vector3(PozXKamery,PozYKamery,-106.849f);
		    Go.defaultEaseType=GoEaseType.BackIn;
		    _tween=Go.to(kont,time,new GoTweenConfig()
		    								.shake(new Vector3(moc,moc,0f),GoShakeType.Position,1,true).onComplete((c) => Prostuj())
		                                 );         
		  }
		  else
		  Prostuj();
		 
	}
	private void Prostuj()
	{
		kont.localPosition=new Vector3(PozXKamery,PozYKamery,-106.849f);
		Shanikng=false;
	}
		public void Rownaj()
	{
	    if(_tween!=null)
	    _tween. destroy();
    Go.defaultEaseType=GoEaseType.BackOut;
		    _tween=Go.to(kont,0.5f,new GoTweenConfig()
		                               .localPosition(new Vector3(PozXKamery,PozYKamery,-106.849f),false)
		    								.onComplete((c) => Prostuj())
		                                 );         
	}
}
