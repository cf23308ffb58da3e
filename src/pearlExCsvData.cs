/// <summary>
/// The local display data of one pearl exchange good.
/// </summary>
public class pearlExCsvData
{
    public int iGoodID;
    public byte bUIType;    //界面类型: 实物/虚拟
    public string strName;
    public string strDesc;
    public string strIcon;
}
