using System;
namespace net
{
	/// <summary>
	/// Mail record; type is Int16 and status a byte, so values must fit those ranges.
	/// </summary>
	public class CMsg
	{
		//----------------------------------------------------------------------
		/// <summary>
		/// 邮件状态
		/// </summary>
		public byte status;
		/// <summary>
		/// 邮件id
		/// </summary>
		public int custMsgId;
		/// <summary>
		/// 邮件类型
		/// </summary>
		public Int16 type;
		/// <summary>
		/// 发送人
		/// </summary>
		public string sender;
		/// <summary>
		/// 邮件标题
		/// </summary>
		public string title;
		/// <summary>
		/// 邮件内容
		/// </summary>
		public string content;
		/// <summary>
		/// 发送时间
		/// </summary>
		public string crtTime;
		/// <summary>
		/// 邮件附件物品
		/// </summary>
		public int[][] attachment;
		//----------------------------------------------------------------------
	}
}
