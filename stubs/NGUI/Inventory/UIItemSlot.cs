// Stands in for NGUI's inventory example UIItemSlot: a clicked slot picks up its item, or puts
// down the item in hand (swapping with what it holds).
using UnityEngine;

public abstract class UIItemSlot : MonoBehaviour
{
	// The item picked up and not yet put down, shared by every slot.
	static InvGameItem mHeld;

	static UIItemSlot ()
	{
		Host.Resetting += () => mHeld = null;
	}

	protected abstract InvGameItem observedItem { get; }

	protected abstract InvGameItem Replace (InvGameItem item);

	void OnClick ()
	{
		if (mHeld != null) mHeld = Replace(mHeld);
		else if (observedItem != null) mHeld = Replace(null);
	}
}
