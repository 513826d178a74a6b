// Replaces EasyTouch's Gesture (Asset Store): what a touch or swipe event carries.
public class Gesture
{
	public EasyTouch.SwipeType swipe;
}
