namespace net
{
	//礼包
	public class CLibao
	{
		/// <summary>
		/// 礼包id
		/// </summary>
		public int libaoid;
		/// <summary>
		/// 礼包名称
		/// </summary>
		public string libaoname;
		/// <summary>
		/// 礼包价格
		/// </summary>
		public int libaojiage;
		/// <summary>
		/// 金币数量
		/// </summary>
		public int jinbinum;
		/// <summary>
		/// Gift pack contents mirror the sign-in reward fields, so both structures can be filled
		/// the same way.
		/// </summary>
		public int zuanshinum;
		/// <summary>
		/// 武器
		/// </summary>
		public int wuqi1num;
		public int wuqi2num;
		public int wuqi3num;
		public int wuqi4num;
		/// <summary>
		/// 道具
		/// </summary>
		public int daoju1num;
		public int daoju2num;
		public int daoju3num;
		public int daoju4num;
		/// <summary>
		/// 是否开启
		/// </summary>
		public int isOn; 

	}
}
