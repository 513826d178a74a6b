/*
 * Pushes a 2D body rightward with a constant force, clamping its x speed to MaxSpeedX each physics
 * step, and adds JumpSpeed to its vertical speed on an upward swipe. Swipe handlers are attached
 * in OnEnable and detached in OnDisable. Swipowanie lets only the first event of a swipe act until
 * On_SwipeEnd clears it.
 */
using UnityEngine;
using System.Collections;

public class Car : MonoBehaviour {
	public float SpeedX;
	public float MaxSpeedX=6f;
	public float JumpSpeed;
	public Rigidbody2D Rig;
	private bool Swipowanie;
	public float Angle;
	void OnEnable()
	{
		EasyTouch.On_Swipe+=On_Swipe;
		EasyTouch.On_SwipeEnd+=On_SwipeEnd;
	}
	void OnDisable()
	{
		EasyTouch.On_Swipe-=On_Swipe;
		EasyTouch.On_SwipeEnd-=On_SwipeEnd;
	}
	void On_Swipe(Gesture gesture)
	{
		if(gesture.swipe==EasyTouch.SwipeType.Up && !Swipowanie)
		{
			print("Wgore");
			StartCoroutine(Jump());
		}
		else if(gesture.swipe==EasyTouch.SwipeType.Down && !Swipowanie)
		{
			print("WDol");
		}
		Swipowanie=true;
	}
	void On_SwipeEnd(Gesture gesture)
	{
		Swipowanie=false;
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Angle=transform.localEulerAngles.z;

	}
	IEnumerator Jump()
	{
			GetComponent<Rigidbody2D>().velocity=new Vector2(GetComponent<Rigidbody2D>().velocity.x,GetComponent<Rigidbody2D>().velocity.y+1f*JumpSpeed);
		yield return new WaitForSeconds(1.5f);
	}
	void FixedUpdate()
	{
		GetComponent<Rigidbody2D>().AddForce(Vector2.right * SpeedX);
		Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
		if (Mathf.Abs(velocity.x)> MaxSpeedX)
		{
			// The clamp keeps the direction sign and the vertical speed; for example, an x speed
			// of -9 with MaxSpeedX 6 becomes -6.
			GetComponent<Rigidbody2D>().velocity = new Vector2(Mathf.Sign(GetComponent<Rigidbody2D>().velocity.x)*MaxSpeedX, GetComponent<Rigidbody2D>().velocity.y);
		}
	}
	void OnTriggerEnter2D(Collider2D other)
	{
	print("kioz");
		if(other.gameObject.layer==17)
		{
			other.gameObject.SetActive(false);
		}
	}
}
