using UnityEngine;


public class Mail
{
	public byte m_btReadState = 0;				//邮件已读标志
	public string m_strSender = string.Empty;	//发送者昵称或系统生成
	public string m_strTitle = string.Empty;		//标题
	public string m_strContent = string.Empty;	//内容
	public short m_stMailType = 0;				//邮件类型
	public int m_iMailID = 0;						//邮箱ID
	public string m_dateTime;		//时间
	/// <summary>
	/// Indexed as rows of columns; GetAffixCount treats the length of row 0 as the attachment
	/// count.
	/// </summary>
	public int[][] m_iAttachment = null;	//邮件附件
}
