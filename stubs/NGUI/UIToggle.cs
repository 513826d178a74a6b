// Stands in for NGUI's UIToggle: a checkbox / tab toggle keeping its checked state.
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	// The state the toggle takes at Start unless value was set before.
	public bool startsActive = false;

	bool mIsActive;
	bool mSet;

	public bool value
	{
		get { return mIsActive; }
		set { mIsActive = value; mSet = true; }
	}

	void Start ()
	{
		if (!mSet) value = startsActive;
	}
}
