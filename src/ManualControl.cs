/*
 * On Windows standalone builds, hides the on-screen joystick and feeds it the keyboard Horizontal
 * and Vertical axes every frame.
 */
using UnityEngine;

public class ManualControl : MonoBehaviour {

	public EasyJoystick Joystick;

	void Update () {
		if(Application.platform==RuntimePlatform.WindowsPlayer){
			if(Joystick!=null){
				Joystick.visible=false;
				Joystick.On_Manual(new Vector2(Input.GetAxis( "Horizontal" ),Input.GetAxis( "Vertical" )));
			}
		}
	}
}
