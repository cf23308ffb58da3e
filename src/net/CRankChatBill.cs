/*
 * Groups an array of CBill messages under one date label string.
 */
namespace net
{
    public class CRankChatBill
    {
        // 信息分队列时间分组标签
        public string dateStr;
        // 信息数组 CBill
        public CBill[] bill;

    }

}
