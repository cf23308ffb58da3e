namespace net
{
	/// <summary>
	/// Mode upgrade cost; the discounted costs apply only between dStart and dEnd.
	/// </summary>
	public class CWeaponModeUp
	{
		//----------------------------------------------------------------------
		/// <summary>
		/// 武器种类
		/// 1.普通武器
		/// 2.闪电链武器
		/// 3.定海神针武器
		/// 4.小钢炮武器
		/// </summary>
		public int type;
		/// <summary>
		/// 武器模式类型
		/// </summary>
		public int level;
		/// <summary>
		/// 消耗钻石
		/// </summary>
		public int diamond;
		/// <summary>
		/// 消耗金币
		/// </summary>
		public int coins;
		/// <summary>
		/// 折扣后消耗钻石
		/// </summary>
		public int dDiamond;
		/// <summary>
		/// 折扣后消耗金币
		/// </summary>
		public int dCoins;
		/// <summary>
		/// 折扣生效开始时间
		/// </summary>
		public long dStart;
		/// <summary>
		/// 折扣生效截止时间
		/// </summary>
		public long dEnd;
		//----------------------------------------------------------------------
	}
}
