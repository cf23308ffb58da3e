namespace net
{
	public class COnlineUser
	{
		//----------------------------------------------------------------------
		/// <summary>
		/// 玩家userid
		/// </summary>
		public int userid;
		/// <summary>
		/// 玩家昵称
		/// </summary>
		public string strNickName;
		/// <summary>
		/// 玩家金币数量
		/// </summary>
		public long jinbi;
		/// <summary>
		/// 玩家钻石数量
		/// </summary>
		public int zuanshi;
		/// <summary>
		/// 玩家等级
		/// </summary>
		public int userlevel;
		/// <summary>
		/// 玩家历史最高炮台倍率
		/// </summary>
		public int maxpaovalue;
		/// <summary>
		/// 注册时间
		/// </summary>
		public string zhucetime;
		/// <summary>
		/// 充值金币缴费额度
		/// </summary>
		public int payjinbimoney;
		/// <summary>
		/// 充值钻石缴费额度
		/// </summary>
		public int payzuanshimoney;
		//----------------------------------------------------------------------
	}
}
