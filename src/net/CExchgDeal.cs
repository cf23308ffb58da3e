/*
 * Exchange-deal record with public fields; nothing enforces status being 0 or 1.
 */
namespace net
{
    public class CExchgDeal
    {
        //消耗的渔币/钻石
        public int eid;
        //兑换时间
        public string crtTime;
        //实际兑换的话费金额
        public int realPrice;
        //状态:0要审核，1不需要
        public byte status;

    }

}
