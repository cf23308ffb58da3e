namespace net
{
	/// <summary>
	/// Shop tag; vKey is the English key matched by goods through CGoods.vKey and tagId.
	/// </summary>
	public class CShopTag
	{
		//----------------------------------------------------------------------
		/// <summary>
		/// 标签Id
		/// </summary>
		public int id;
		/// <summary>
		/// 标签名称
		/// </summary>
		public string name;
		/// <summary>
		/// 标签英文名
		/// </summary>
		public string vKey;
		//----------------------------------------------------------------------
	}
}
