/*
 * Public-field record of reward quantities, including four numbered wuqi counts and four numbered
 * daoju counts, with no methods or checks.
 */
namespace net
{
    //签到奖品结构
    public class CAwardGood
    {
        /// <summary>
        //金币数量
        /// </summary>
        public int jinbinum;
        public int zuanshinum;
        /// <summary>
        /// 武器
        /// </summary>
        public int wuqi1num;
        public int wuqi2num;
        public int wuqi3num;
        public int wuqi4num;
        /// <summary>
        /// 道具
        /// </summary>
        public int daoju1num;
        public int daoju2num;
        public int daoju3num;
        public int daoju4num;
        /// <summary>
        /// Kept as text rather than a date type, and this class does no parsing of it.
        /// </summary>
        public string awardtime;
    }
}
