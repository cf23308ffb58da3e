/*
 * Exchange offer record; restNum is a long and discount a float.
 */
namespace net
{
    public class CExchgInfo
    {
        //兑奖id
        public int eid;
        //兑换的话费价格
        public int price;
        //折扣
        public float discount;
        //剩余个数
        public long restNum;

    }
}
