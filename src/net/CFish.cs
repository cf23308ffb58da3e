namespace net
{
	/// <summary>
	/// Fish spawn data; rate and num control drops of itemId along path pathId.
	/// </summary>
	public class CFish
	{
		//----------------------------------------------------------------------
		/// <summary>
		/// 鱼id
		/// </summary>
		public int id;
		/// <summary>
		/// 配置表enemytype字段的值
		/// </summary>
		public int type;
		/// <summary>
		/// 掉落概率
		/// </summary>
		public int rate;
		/// <summary>
		/// 掉落数量
		/// </summary>
		public int num;
		/// <summary>
		/// 掉落物id，重要配置，真正的掉落物以需求为准
		/// </summary>
		public int itemId;
		/// <summary>
		/// 路线id
		/// </summary>
		public int pathId;
		/// <summary>
		/// 鱼外形表里的ext字段
		/// 特殊鱼数据，如黄金鲨ext->3,01,02,黄金凤凰ext->4,001#001#100,001#001#001#001,999
		/// </summary>
		public string ext;
		//----------------------------------------------------------------------
	}
}
