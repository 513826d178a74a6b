/*
 * Keeps the body moving right at 1 unit/s, applies an upward force on Left Control, and eases
 * Glowa's local z rotation toward target.
 */
using UnityEngine;

public class MechKont : MonoBehaviour {

	public float speed;
	public Rigidbody2D Rig;
	public Transform target;
	public Transform Glowa;
	public float AngleDAmp;
	private float Vel = 0.001f;

	void Start(){
		Rig = GetComponent<Rigidbody2D>();
		AngleDAmp = Glowa.gameObject.transform.localEulerAngles.z;
	}

    void FixedUpdate () {
		Rig.velocity = new Vector2(1, Rig.velocity.y);
    }
	
	void Update(){
		
		if(Input.GetKeyDown(KeyCode.LeftControl)){
			// AddForce is called on key-down only, so each press gives one push.
			Rig.AddForce(new Vector2(0, 1000));
		}

		Celowanie();
	}

	void Celowanie(){
		Vector3 kierunek = target.position - Glowa.position;

		float kat = Mathf.Atan2(kierunek.y,kierunek.x) * Mathf.Rad2Deg;
		// Adding 270 (the same as subtracting 90) turns the head so its local up axis faces the
		// target when the parent is unrotated; a target straight right (0) gives 270.
		kat += 270;

		AngleDAmp = Mathf.SmoothDampAngle(AngleDAmp, kat, ref Vel, 0.5f);
		print(AngleDAmp % 360f);

		Glowa.transform.localEulerAngles = new Vector3(Glowa.transform.localEulerAngles.x, Glowa.transform.localEulerAngles.y, AngleDAmp);
	}
}
