/*
 * Transform helpers that set one component of local position or local Euler rotation and keep the
 * others, plus an angle helper and a linear normalisation on floats.
 */
using UnityEngine;


public static class ExtensionMethods
{
    public static void locPosX(this Transform o, float x)
    {
        o.localPosition = new Vector3(x, o.localPosition.y, o.localPosition.z);
    }

    public static void locPosY(this Transform o, float y)
    {
        o.localPosition = new Vector3(o.localPosition.x, y, o.localPosition.z);
    }
    public static void locPosZ(this Transform o, float z)
    {
        o.localPosition = new Vector3(o.localPosition.x, o.localPosition.y, z);
    }


    public static void locRotEulZ(this Transform o, float z)
    {
        o.localEulerAngles = new Vector3(o.localEulerAngles.x, o.localEulerAngles.y, z);
    }
    public static void locRotEulY(this Transform o, float y)
    {
        o.localEulerAngles = new Vector3(o.localEulerAngles.x, y, o.localEulerAngles.z);

    }

	//Oblicz kat w uk w z
	public static void ObliczKatZ (this Transform trans, Vector3 StartPoz, Vector3 EndPoz) {
		Vector3 result = StartPoz- EndPoz;
		result = result.normalized;
	 	float angle = Vector3.Angle(StartPoz, result);
		float sign;
		Vector3 cross = Vector3.Cross(new Vector3( StartPoz.x, StartPoz.y, 0), new Vector3(0, 0, -1));
		sign = Vector3.Dot(cross, new Vector3( EndPoz.x, EndPoz.y, 0));
	
		float finalAngle;
		if (sign > 0) {
			finalAngle = 360 - angle;
		}  else {
			finalAngle = angle;
		}
		trans.localEulerAngles= new Vector3(trans.localEulerAngles.x, trans.localEulerAngles.y, finalAngle);
		Debug.Log("sss"+finalAngle);
	
	}



/// <summary>
/// Returns where wartoscZmienna lies between min and max, without clamping. For example, min 10,
/// max 20 and value 15 give 0.5, and 25 gives 1.5. The receiver value does not affect the result.
/// </summary>
public static float ObslSkala(this float Skala, float min, float max, float wartoscZmienna){
	
	
			return Skala=(wartoscZmienna - min) / (max - min);
		
		}

}
