namespace net
{
	/// <summary>
	/// Bits of gameInfo.CurrentProp: bit n is prop slot n (gameScene sets 1 << slot), with the slot
	/// numbers of Defines.PropType (prop_auto 1, prop_lock 2, prop_speedUp 3).
	/// </summary>
	public enum Prop
	{
		PROP_AUTO_FIRE = 1 << 1,
		PROP_AUTO_LOCK = 1 << 2,
		PROP_SPEED_UP = 1 << 3,
	}
}
