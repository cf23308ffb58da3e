using MileZa.Net;

/// <summary>
/// The lucky wheel's data: the player's pearls (what a spin costs), the eight rewards on the wheel
/// (SelectAllID) and the last spin's result (SelectID). The open wheel shows each change.
/// </summary>
public class TurntableUIDataMgr : Singleton<TurntableUIDataMgr>
{
    private long m_lPearlNum;

    /// <summary>
    /// The reward of each of the eight fields, in wheel order.
    /// </summary>
    public int[] Items = new int[8];

    /// <summary>
    /// The field (1-8) where the last spin stopped, and its odds.
    /// </summary>
    public int SelectID;
    public int Odds;

    public long PearlNum
    {
        get { return m_lPearlNum; }
        set
        {
            m_lPearlNum = value;
            if (TurntableUI.IsOpen)
            {
                TurntableUI.Instance.UpdatePearl();
            }
        }
    }

    public void AllItemHandle(MsgEntityTurntableAll msg)
    {
        Items = new int[] { msg.item1, msg.item2, msg.item3, msg.item4, msg.item5, msg.item6, msg.item7, msg.item8 };
        if (TurntableUI.IsOpen)
        {
            TurntableUI.Instance.UpdateItems();
        }
    }

    public void SelectItemHandle(MsgEntityTurntable msg)
    {
        SelectID = msg.SelectID;
        Odds = msg.iOdds;
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);
        if (TurntableUI.IsOpen)
        {
            TurntableUI.Instance.ShowSelect();
        }
    }
}
