/*
 * Weapon state for one seat; seatNo and type are bytes, so each holds only 0 to 255.
 */
namespace net
{
	public class CWeapon
	{
		//----------------------------------------------------------------------
		public byte seatNo;
		public byte type;
		public int level;
		public int modeIdx;
		public int liziWeaponRate;
		//----------------------------------------------------------------------
	}
}
