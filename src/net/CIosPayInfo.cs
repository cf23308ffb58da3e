/*
 * Bundles a user id with receipt and uuid strings for one payment.
 */
namespace net
{
	public class CIosPayInfo
	{
		//----------------------------------------------------------------------
		public int userId;
		public string receipt;
		public string uuid;
		//----------------------------------------------------------------------
	}
}
