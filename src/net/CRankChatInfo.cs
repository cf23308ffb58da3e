/*
 * Public-field record of one chat message; compared with CBill it adds the sender's name and id,
 * an exact-time string, status and type, and its recipient fields use the toCust prefix.
 */
namespace net
{
    public class CRankChatInfo
    {
        // 信息ID
        public long id;
        // 信息发送时间
        public string chatDateStr;
        // 信息发送的具体时间
        public string chatTime;
        // 信息发送者昵称
        public string sendCustNickName;
        // 信息发送者ID
        public int sendCustId;
        // 信息接收者昵称(接收者为单聊类型时发送)
        public string toCustNickName;
        // 信息接收者ID(接收者为单聊类型时发送)
        public int toCustId;
        // 信息内容
        public string content;
        // 信息状态
        public int status;
        // 信息接收类型(接收者为单聊类型时发送)
        public int type;

    }
}
