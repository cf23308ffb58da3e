namespace net
{
    /// <summary>
    /// One ranking row; num is a long and counts the item given by itemId.
    /// </summary>
    public class CRank
    {
        // 玩家ID
        public int custId;
        // 玩家昵称
        public string name;
        // 玩家头像
        public string icon;
        // 玩家排名
        public int rank;
        // 道具ID
        public int itemId;
        // 道具数量
        public long num;

    }
}
