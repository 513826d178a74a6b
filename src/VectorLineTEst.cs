/*
 * Every frame, moves, rotates and stretches the Linia sprite so it lies along the segment from
 * Punkty[0] to Punkty[1].
 */
using UnityEngine;

public class VectorLineTEst : MonoBehaviour 
{
	public tk2dSprite Linia;
	public Transform[] Punkty;



	void Start () 
	{
	
	}
	
	void Update () 
	{
		
        RysowanieLini();
    }

	void RysowanieLini ()
	{
		Vector3 kierunekWektora = (Punkty[1].position - Punkty[0].position);
		kierunekWektora = kierunekWektora.normalized;
		float skalaWektora = Vector3.Distance (Punkty[1].position, Punkty[0].position);

		// Midpoint of the segment: points (0,0) and (4,0) give a length of 4, position (2,0) and
		// an angle of 0 degrees.
		Vector3 poz = Punkty[0].position + (skalaWektora/2) * kierunekWektora;
		float Angle = Mathf.Atan2(kierunekWektora.y, kierunekWektora.x) * Mathf.Rad2Deg;
		
		Linia.transform.position = poz;
		Linia.transform.eulerAngles = new Vector3(0,0,Angle);
		Linia.scale = new Vector2(skalaWektora*1.569f, 1);
	}
}
