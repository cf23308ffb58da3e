/// <summary>
/// Loads the coin-turn table into a dictionary keyed by each row's first-column integer, filled
/// once when the loader runs postProcess; GetAniCount then reads aniCount by that key and throws
/// KeyNotFoundException for an id that is not present.
/// </summary>
public class CoinTurnCsvStruct
{
	public int id;
	public int baseNum;
	public int aniCount;
}

public class CoinTurnCsv : config.csvloader
{
	private System.Collections.Generic.Dictionary<int, CoinTurnCsvStruct> _dic = new System.Collections.Generic.Dictionary<int, CoinTurnCsvStruct>();

	public CoinTurnCsv(string fileName):
		base(fileName, true, false)
	{
	}

	public int GetAniCount(int id)
	{
		return _dic[id].aniCount;
	}

	private int GetAttrValueToInt(int id, string val)
	{
		string str = this.GetFiledData(id, val);
		return str != string.Empty ? int.Parse(str) : 0;
	}

	protected override void postProcess()
	{
		// Rows 0 and 1 are skipped and rows with an empty first cell are ignored; a repeated id
		// makes Dictionary.Add throw.
		for (int i = 2; i < RowCount; ++i)
		{
			var strID = this[i, 0];
			if (strID.Equals(string.Empty)) continue;
			int id = int.Parse(strID);
			CoinTurnCsvStruct st = new CoinTurnCsvStruct();

			st.baseNum = GetAttrValueToInt(id, "baseNum");
			st.aniCount = GetAttrValueToInt(id, "aniCount");
			_dic.Add(id, st);
		}
	}
}
