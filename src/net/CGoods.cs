namespace net
{
	/// <summary>
	/// Shop goods; price is the original and finalPrice the charged amount, with discount kept
	/// separately, so the two can disagree.
	/// </summary>
	public class CGoods
	{
		//----------------------------------------------------------------------
		/// <summary>
		/// 商品id
		/// </summary>
		public int id;
		/// <summary>
		/// 商品名称
		/// </summary>
		public string name;
		/// <summary>
		/// 店铺id
		/// </summary>
		public int shopId;
		/// <summary>
		/// 原价
		/// </summary>
		public int price;
		/// <summary>
		/// 现价
		/// </summary>
		public int finalPrice;
		// 价格类型
		public byte priceType;
		/// <summary>
		/// 折扣
		/// </summary>
		public float discount;
		/// <summary>
		/// 物品英文名
		/// </summary>
		public string vKey;
		/// <summary>
		/// 商品标签ID
		/// </summary>
		public int tagId;
		/// <summary>
		/// 备用字段
		/// </summary>
		public string extId;
		/// <summary>
		/// 物品组成信息数组
		/// </summary>
		public CGoodsItem[] goodsItemArray;
		//----------------------------------------------------------------------
	}
}
