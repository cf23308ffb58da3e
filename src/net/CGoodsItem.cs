/*
 * One component of a goods bundle; CGoods holds an array of these.
 */
namespace net
{
	public class CGoodsItem
	{
		//----------------------------------------------------------------------
		public int itemId;
		public string itemName;
		public int num;
		//----------------------------------------------------------------------
	}
}
