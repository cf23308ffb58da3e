/*
 * Public-field record of one message; CRankChatBill groups arrays of it under a date label.
 */
namespace net
{
    public class CBill
    {
        // 信息ID
        public long id;
        // 信息发送时间
        public string chatDateStr;
        // 信息接收者昵称
        public string wCustNickName;
        // 信息接收者ID
        public int wCustId;
        // 信息内容
        public string content;

    }

}
