/// <summary>
/// One entry of the help (instruct) table: a fish, weapon or prop with its name and description string ids.
/// </summary>
public class InstructCsvStruct
{
    public int id;
    public int type;                  //InstructTypeE
    public int mName;                 //名字 string id
    public int descrition;            //描述 string id, 0 = 无
    public string spName;             //图标
    public string multiplyingPower;   //倍率
}
