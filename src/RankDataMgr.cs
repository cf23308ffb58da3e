/*
 * Caches rank arrays by rank type and refreshes the rank dialog when data arrives. SendInfo asks
 * NetMgr for one type's ranking. OnRankInfoData later stores the returned array under that type,
 * replacing any earlier one, and tells RankDialogUI to update. Reset empties the cache, and
 * GetRewardIcon maps reward type numbers to sprite names.
 */
using System.Collections;
using MileZa.Net;

public class RankDataMgr : Singleton<RankDataMgr>
{
    public Hashtable rankInfoHash = null;

    public RankDataMgr()
    {
        rankInfoHash = new Hashtable();
    }

    public void OnRankInfoData(RankTypeE type, net.CRank[] info)
    {
        // Data arriving with no middle scene is thrown away: it is not cached and the rank loading
        // stays open.
        if (gameInfo.getInstance().MiddleScene != null)
        {
            LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Rank);
            // Replacing keeps only the latest array per type; Hashtable.Add alone would throw on a
            // key that already exists.
            if(rankInfoHash.ContainsKey(type) )
            {
                rankInfoHash[type] = info;
            }
            else
            {
                rankInfoHash.Add(type,info);
            }
            
            // The dialog is updated after storing, so it reads the new array.
            RankDialogUI.Instance.UpdateInfo(type);            
        }
    }

    public void Reset()
    {
        rankInfoHash.Clear();
    }

    public void SendInfo(RankTypeE type)
    {
        NetMgr.GetSingletonPtr().SendGetRankInfo((int)type);
    }

    public string GetRewardIcon( int iconType )
    {
        // Any unlisted type falls back to this default: GetRewardIcon(7) returns "b_jinbi", while
        // GetRewardIcon(14) returns "b_zhenzhu".
        string strIconRes = "b_jinbi";
        switch ( iconType )
        {
            case 4:
                strIconRes = "b_zuanshi";
                break;

            case 5:
                strIconRes = "rank-font-jianglijinbi";
                break;

            case 14:
                strIconRes = "b_zhenzhu";
                break;
        }
        return strIconRes;
    }
}
