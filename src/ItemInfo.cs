/// <summary>
/// One row of the item table.
/// </summary>
public class ItemInfo
{
    public int m_iId;
    public string m_strItemName = string.Empty;    //物品名
    public string m_strNameUI = string.Empty;      //名字图片
    public string m_strDesc = string.Empty;        //描述
    public string m_strIcon = string.Empty;        //图标
    public string m_strSmallIcon = string.Empty;   //小图标
    public string m_strBigIcon = string.Empty;     //大图标
    /// <summary>
    /// The price is 0 when the cell is empty.
    /// </summary>
    public float m_fSell;                          //出售价格(万)
    /// <summary>
    /// The value is kept as the raw comma-separated string and is not split here.
    /// </summary>
    public string m_showPosition = string.Empty;   //显示位置, 逗号分隔
}
