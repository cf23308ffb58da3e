/*
 * Four public int fields; the empty constructor leaves each of them at zero.
 */
namespace net
{
	public class CPlatGoods
	{
		//----------------------------------------------------------------------
		public int bigtype;
		public int smalltype;
		public int waresid;
		public int money;
		public CPlatGoods()
		{
		}
	}
}
