namespace net
{
	/// <summary>
	/// The special battery types a little game hands out (Defines.SpecialBatteryType: 23 and 24,
	/// the only types Util.IsSpecialBattery accepts).
	/// </summary>
	public enum net_weapon_type
	{
		net_cq_ice_weapon = 23,
		net_cq_spring_weapon = 24,
	}
}
