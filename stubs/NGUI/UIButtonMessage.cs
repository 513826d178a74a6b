// Replaces NGUI's UIButtonMessage: a click on the button sends the named message to the target object (the button itself when none).
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		GameObject t = target != null ? target : gameObject;
		t.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}
