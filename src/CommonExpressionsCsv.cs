/// <summary>
/// Parses the common-expression table into the public Dict, keyed by each row's first column, once
/// postProcess runs; each entry holds that row's ID and CommonExpressionsID cells as integers.
/// </summary>
[System.Serializable]
public class CommonExpressionsStruct
{
	public int ID;			//常用表情ID
	public int CommonExpressionsID;	//常用表情语句
}
public class CommonExpressionsCsv : config.csvloader
{
	public System.Collections.Generic.Dictionary<int, CommonExpressionsStruct> Dict = new System.Collections.Generic.Dictionary<int, CommonExpressionsStruct>();

	public CommonExpressionsCsv() { }
	public CommonExpressionsCsv(string fileName) :
		base(fileName, true, false)
	{
	}

	public string GetAttrValue(string id, string val)
	{
		// An empty id or column name returns an empty string without any lookup; otherwise a
		// non-numeric id makes int.Parse throw.
		if (id == string.Empty || val == string.Empty)
		{
			return string.Empty;
		}
		return GetFiledData(int.Parse(id), val);
	}

	public int GetAttrValueToInt(int id, string val)
	{
		string str = this.GetFiledData(id, val);
		// An empty cell becomes 0, so a missing value cannot be told apart from a real 0.
		return str != string.Empty ? int.Parse(str) : 0;
	}
	protected override void postProcess()
	{
		for (int i = 2; i < RowCount; ++i)
		{
			var strID = this[i, 0];
			if (strID.Equals(string.Empty)) continue;
			int id = int.Parse(strID);
			CommonExpressionsStruct st = new CommonExpressionsStruct();

			st.ID = GetAttrValueToInt(id, "ID");
			st.CommonExpressionsID = GetAttrValueToInt(id, "CommonExpressionsID");
			// Add throws on a repeated key, so every non-empty first-column value must be unique.
			Dict.Add(id, st);
		}
	}
}
