/*
 * Places two feet on 2D ground each physics step. FixedUpdate raises both IKPoint probes above the
 * body and casts them down, snapping the Feet targets onto the hits or setting PustoL/PustoR on a
 * miss; three short casts under the body set Graounded. FeetSetup compares the body's x with the
 * probes and starts step coroutines, which move a probe and swing the matching RealFeat foot in an
 * arc toward its Feet target. AnimL/AnimR block new steps while either foot is stepping, and
 * AnimL_0/AnimR_0 keep one coroutine per foot.
 */
using UnityEngine;
using System.Collections;

public class IKFeet : MonoBehaviour
{
	public float DlugoscReya = 7;
	public Transform[] Feet;
	public Transform[] RealFeat;
	public Transform[] IKPoint;
	public LayerMask LayerCelWidzi;
	Vector3 Kierunek0;
	Vector3 Kierunek1;


	Transform trans;
	public bool PustoL;
	public bool PustoR;
	public bool Graounded;
	public bool G3;
	public bool G4;
	public bool AnimL; bool AnimL_0;
	public bool AnimR; bool AnimR_0;

	// Use this for initialization
	void Start ()
	{
		trans = transform;
	}

	void FixedUpdate ()
	{
		// Only the height is reset, so with the default DlugoscReya of 7 each ray starts 5 above
		// the body and reaches 2 below it.
		IKPoint [0].position = new Vector3 (IKPoint [0].position.x, transform.position.y + 5, IKPoint [0].position.z);
		IKPoint [1].position = new Vector3 (IKPoint [1].position.x, transform.position.y + 5, IKPoint [1].position.z);
		Kierunek0 = IKPoint [0].TransformDirection (new Vector3 (0, -1, 0));
		Kierunek1 = IKPoint [1].TransformDirection (new Vector3 (0, -1, 0));

		RaycastHit2D hitL = Physics2D.Raycast (IKPoint [0].position, new Vector2 (Kierunek0.x, Kierunek0.y), DlugoscReya, LayerCelWidzi);
		RaycastHit2D hitR = Physics2D.Raycast (IKPoint [1].position, new Vector2 (Kierunek1.x, Kierunek1.y), DlugoscReya, LayerCelWidzi);
		// Casts 5 units down from body height at x-2, x+2 and x; these only decide grounding,
		// while hitL and hitR place the feet.
		RaycastHit2D hitPad = Physics2D.Raycast (new Vector3 (trans.position.x - 2, trans.position.y, trans.position.z), new Vector3 (0, -1, 0), 5f, LayerCelWidzi);
		RaycastHit2D hitPadR = Physics2D.Raycast (new Vector3 (trans.position.x + 2, trans.position.y, trans.position.z), new Vector3 (0, -1, 0), 5f, LayerCelWidzi);
		RaycastHit2D hitPadRL = Physics2D.Raycast (new Vector3 (trans.position.x, trans.position.y, trans.position.z), new Vector3 (0, -1, 0), 5f, LayerCelWidzi);
		Debug.DrawLine (new Vector3 (trans.position.x - 2, trans.position.y, 0), new Vector3 (trans.position.x - 2, trans.position.y - 5, 0), Color.blue);
		Debug.DrawLine (new Vector3 (trans.position.x + 2, trans.position.y, 0), new Vector3 (trans.position.x + 2, trans.position.y - 5, 0), Color.blue);

		// Grounded when any of the three casts hits a non-trigger collider that is not this
		// object's own.
		if (hitPad != false && hitPad.collider != null && hitPad.collider != GetComponent<Collider2D>() && !hitPad.collider.isTrigger || 
			hitPadR != false && hitPadR.collider != null && hitPadR.collider != GetComponent<Collider2D>() && !hitPadR.collider.isTrigger ||
			hitPadRL != false && hitPadRL.collider != null && hitPadRL.collider != GetComponent<Collider2D>() && !hitPadRL.collider.isTrigger) {
				
				// Runs only on the landing step: both probes jump to x-2 and x+2, so both feet
				// step at once.
				if (!Graounded) {
					Graounded = true;
					StartCoroutine (AnimujStopeL (new Vector3 (trans.position.x - 2, trans.position.y + 5, IKPoint [0].position.z)));
					StartCoroutine (AnimujStope (new Vector3 (trans.position.x + 2, trans.position.y + 5, IKPoint [1].position.z)));
				}
		} else {
			Graounded = false;

			// While airborne the feet ease toward x-4 and x+4; with a 0.02 fixed step each call
			// covers 30% of the remaining gap.
			RealFeat [0].position = Vector3.Lerp (RealFeat [0].position, new Vector3 (trans.position.x - 4, trans.position.y, 0), 15f * Time.deltaTime);
			RealFeat [1].position = Vector3.Lerp (RealFeat [1].position, new Vector3 (trans.position.x + 4, trans.position.y, 0), 15f * Time.deltaTime);
		}
		// Unlike the grounding test, trigger colliders count here.
		if (hitL != false && hitL.collider != null && hitL.collider != GetComponent<Collider2D>()) {
			Feet [0].position = new Vector3 (hitL.point.x, hitL.point.y, 0);
			PustoL = false;
			Debug.DrawLine (IKPoint [0].position, new Vector3 (hitL.point.x, hitL.point.y, 0), Color.red);
		} else {
			PustoL = true;
		}




		if (hitR != false && hitR.collider != null && hitR.collider != GetComponent<Collider2D>()) {
			Feet [1].position = new Vector3 (hitR.point.x, hitR.point.y, 0);
			PustoR = false;
		} else {
			PustoR = true;
		}
		FeetSetup ();
	}

	void FeetSetup ()
	{

		// When the left probe is ahead of x-2, it steps 4 back, e.g. body 10 and probe 9 move the
		// probe to 5. Every step needs both AnimL and AnimR clear, so the feet alternate.
		if (trans.position.x - 2 < IKPoint [0].position.x && !PustoL && !AnimL && !AnimR && !G3) {
			StartCoroutine (AnimujStopeL (new Vector3 (IKPoint [0].position.x - 4, IKPoint [0].position.y, IKPoint [0].position.z)));
		}
		// When the left probe is more than 5 behind, it comes to x-2, e.g. body 10 and probe 4
		// move it to 8.
		if (trans.position.x > IKPoint [0].position.x + 5 && !PustoL && !AnimL && !AnimR && !G4) {
			StartCoroutine (AnimujStopeL (new Vector3 (trans.position.x - 2, IKPoint [0].position.y, IKPoint [0].position.z)));
		}
		if (PustoL && !AnimL && !AnimR && !G3 && Graounded) {
			StartCoroutine (AnimujStopeL (new Vector3 (trans.position.x + 1.6f, IKPoint [0].position.y - 4, IKPoint [0].position.z)));
		}
		if (trans.position.x + 2 > IKPoint [1].position.x && !PustoR && !AnimR && !AnimL && !G4) {
			StartCoroutine (AnimujStope (new Vector3 (IKPoint [1].position.x + 4, IKPoint [1].position.y, IKPoint [1].position.z)));
		print("bbb");
		}
		if (trans.position.x < IKPoint [1].position.x - 5 && !PustoR && !AnimR && !AnimL && !G3) {
			StartCoroutine (AnimujStope (new Vector3 (trans.position.x + 2, IKPoint [1].position.y, IKPoint [1].position.z)));
			print("ccc");
		}
		if (PustoR && !AnimR && !AnimL && !G4 && Graounded) {
			print("aaa");
			StartCoroutine (AnimujStope (new Vector3 (trans.position.x - 1.6f, trans.position.y , IKPoint [1].position.z)));
		}


	}

	/// <summary>
	/// A call made while AnimL_0 is set ends at once. The moved probe makes the next FixedUpdate
	/// cast from it and update Feet[0], which the loop rereads each frame.
	/// </summary>
	IEnumerator AnimujStopeL (Vector3 Offset)
	{
		if (!AnimL_0) {
			AnimL_0 = true;
			AnimL = true;	
			int i = 50;
			IKPoint [0].position = Offset;
			Vector3 Pos = RealFeat [0].position;
			float time = Time.time;
			float lerpTime = 0.15f;
			while (i > 0) {
				Vector3 VelFeet = Feet [0].position;

				// Lowering the midpoint by 0.01 keeps the two vectors from being exactly opposite
				// and tilts both up, so Slerp swings the foot over a half circle; a 4-unit step
				// peaks about 2 above the midpoint.
				Vector3 center = (Pos + VelFeet) * .5F;
				center -= new Vector3 (0, 0.01f, 0);
				Vector3 riseRelCenter = Pos - center;
				Vector3 setRelCenter = VelFeet - center;

				float fracComplete = (Time.time - time) / lerpTime;
				RealFeat [0].position = Vector3.Slerp (riseRelCenter, setRelCenter, fracComplete);
				RealFeat [0].position += center;
				i--;
				yield return new WaitForEndOfFrame ();
				// After 41 frames AnimL clears so another step may start, while AnimL_0 still
				// holds this foot for the last 9.
				if (i < 10) {
					AnimL = false;
				}
			}
			AnimL_0 = false;
		}
	}

	/// <summary>
	/// Same arc as the left step, but it waits one frame before moving the probe and yields null
	/// instead of waiting for end of frame.
	/// </summary>
	IEnumerator AnimujStope (Vector3 Offset)
	{		
		if (!AnimR_0) {
			AnimR = true;
			AnimR_0 = true;
			int i = 50;
			yield return null;

			IKPoint [1].position = Offset;
			Vector3 Pos = RealFeat [1].position;
			float time = Time.time;
			float lerpTime = 0.15f;
			while (i > 0) {


				Vector3 VelFeet = Feet [1].position;


				Vector3 center = (Pos + VelFeet) * .5F;
				center -= new Vector3 (0, 0.01f, 0);
				Vector3 riseRelCenter = Pos - center;
				Vector3 setRelCenter = VelFeet - center;

				float fracComplete = (Time.time - time) / lerpTime;
				RealFeat [1].position = Vector3.Slerp (riseRelCenter, setRelCenter, fracComplete);
				RealFeat [1].position += center;
				i--;
				yield return null;
				if (i < 10) {
					AnimR = false;
				}
					
			}
			AnimR_0 = false;
		}
	}
}
