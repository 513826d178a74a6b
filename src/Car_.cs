/*
 * Keyboard mover: FixedUpdate refreshes grounded with a circle overlap at groundCheck, and only
 * while grounded applies horizontal-axis force and clamps x speed. Update jumps on Space when
 * grounded.
 */
using UnityEngine;

public class Car_ : MonoBehaviour {
	public float SpeedWalk;
	public float MaxSpeed;
	public float JumpForce;
	public Rigidbody2D Rig;
	public bool grounded;
	public Transform groundCheck;
	public LayerMask whatIsGround;
	public float GroundRadious=0.2f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(grounded && Input.GetKeyDown(KeyCode.Space))
		{
			Jump();
		}	
	}
	void FixedUpdate()
	{
		grounded=Physics2D.OverlapCircle(groundCheck.position,GroundRadious,whatIsGround);
	float move =	Input.GetAxis ("Horizontal");
		if(grounded)
		{
			// move times velocity.x is the speed along the input direction, so force is added
			// below MaxSpeed or when pushing against current motion.
			if(move*Rig.velocity.x<MaxSpeed)
			{
				Rig.AddForce(Vector2.right*move*SpeedWalk);
			}
			
			if(Mathf.Abs(Rig.velocity.x)>MaxSpeed)
			{
				Rig.velocity=new Vector2(Mathf.Sign(Rig.velocity.x)*MaxSpeed,Rig.velocity.y);
			}
		}
	}
	void Jump()
	{
		Rig.AddForce(new Vector2(0,JumpForce));
	}
}
