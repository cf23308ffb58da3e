/*
 * Holds one seat's buff state as public ints; status is a plain int, so nothing here restricts it
 * to 0 or 1.
 */
namespace net
{
	public class CLiZiWeapon
	{
		//----------------------------------------------------------------------
		// buff状态：0=无buff，1=有buff
		public int status;

		// 对应物品中的增益率字段
		public int weaponRate;

		// 座位号
		public int seatId;

		// 剩余时间
		public int remainTime;

		// 死鱼ID
		public int deadFishId;

		public int genLiziWeaponValue;
		//----------------------------------------------------------------------
	}
}
