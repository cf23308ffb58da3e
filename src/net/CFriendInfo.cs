/*
 * Holds one friend list entry as public fields, with no methods.
 */
namespace net
{
	public class CFriendInfo
	{
		//----------------------------------------------------------------------
		// 头像ID
		public int avatar;

		// 好友ID
		public int friendId;

		/// <summary>
		/// A separate integer id, and nothing here links it to friendId.
		/// </summary>
		public int nordetiaGameId;

		// 昵称
		public string nickname;

		// 签名
		public string sign;

		public int level;

		// 最后登录时间
		public int nearestLoginTime;
		//----------------------------------------------------------------------
	}
}
