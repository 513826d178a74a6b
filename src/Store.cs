/// <summary>
/// Named slots of StoreManager.SingleUseIrems. Skila is the vest, slot 3, the one CarControler
/// and Master also use up on death.
/// </summary>
public enum Store
{
	Skila = 3,
}
