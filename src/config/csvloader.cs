using System.Collections.Generic;
using UnityEngine;

namespace config
{
    /// <summary>
    /// Base of the table loaders. A table is a text asset under Resources/Res/Tables/: row 0 holds the
    /// column names, row 1 their descriptions, data starts at row 2 and column 0 holds the row id.
    /// Cells are separated by commas; a cell in double quotes may hold commas, line breaks and "" for a quote.
    /// </summary>
    public abstract class csvloader
    {
        public const string TablePath = "Res/Tables/";

        private List<string[]> mRows = new List<string[]>();
        private Dictionary<string, int> mColumns = new Dictionary<string, int>();
        private Dictionary<string, int> mRowById = new Dictionary<string, int>();
        protected string mFileName = string.Empty;

        public csvloader()
        {
        }

        /// <param name="fileName">table name under Res/Tables/</param>
        /// <param name="bLoad">read and parse the table now, then run postProcess</param>
        /// <param name="bBytes">the table ships as a .bytes text asset instead of .csv</param>
        public csvloader(string fileName, bool bLoad, bool bBytes)
        {
            mFileName = fileName;
            if (!bLoad)
            {
                return;
            }
            TextAsset asset = Resources.Load<TextAsset>(TablePath + fileName);
            if (asset == null)
            {
                Debug.LogWarning("table not found: " + TablePath + fileName + (bBytes ? ".bytes" : ".csv"));
                return;
            }
            Parse(asset.text);
            postProcess();
        }

        public int RowCount
        {
            get { return mRows.Count; }
        }

        /// <summary>
        /// The cell text, or "" past the end of the row or the table.
        /// </summary>
        public string this[int row, int col]
        {
            get
            {
                if (row < 0 || row >= mRows.Count)
                {
                    return string.Empty;
                }
                string[] cells = mRows[row];
                if (col < 0 || col >= cells.Length)
                {
                    return string.Empty;
                }
                return cells[col];
            }
        }

        /// <summary>
        /// The cell of the row whose column 0 is id, in the column named columnName (row 0); "" when the
        /// row, the column or the cell is empty.
        /// </summary>
        public string GetFiledData(int id, string columnName)
        {
            int row;
            int col;
            if (!mRowById.TryGetValue(id.ToString(), out row) || !mColumns.TryGetValue(columnName, out col))
            {
                return string.Empty;
            }
            return this[row, col];
        }

        /// <summary>
        /// Called once the rows are read; the subclasses build their dictionaries here.
        /// </summary>
        protected virtual void postProcess()
        {
        }

        protected void Parse(string text)
        {
            mRows.Clear();
            mColumns.Clear();
            mRowById.Clear();
            List<string> cells = new List<string>();
            System.Text.StringBuilder cell = new System.Text.StringBuilder();
            bool quoted = false;
            int i = 0;
            if (text.Length > 0 && text[0] == '\uFEFF')
            {
                i = 1;
            }
            for (; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == '"')
                    {
                        if (i + 1 < text.Length && text[i + 1] == '"')
                        {
                            cell.Append('"');
                            i++;
                        }
                        else
                        {
                            quoted = false;
                        }
                    }
                    else
                    {
                        cell.Append(c);
                    }
                }
                else if (c == '"')
                {
                    quoted = true;
                }
                else if (c == ',')
                {
                    cells.Add(cell.ToString().Trim());
                    cell.Length = 0;
                }
                else if (c == '\n' || c == '\r')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    {
                        i++;
                    }
                    cells.Add(cell.ToString().Trim());
                    cell.Length = 0;
                    AddRow(cells);
                    cells.Clear();
                }
                else
                {
                    cell.Append(c);
                }
            }
            if (cell.Length > 0 || cells.Count > 0)
            {
                cells.Add(cell.ToString().Trim());
                AddRow(cells);
            }
        }

        private void AddRow(List<string> cells)
        {
            // a line without any text is no row
            bool empty = true;
            for (int i = 0; i < cells.Count; i++)
            {
                if (cells[i].Length > 0)
                {
                    empty = false;
                    break;
                }
            }
            if (empty)
            {
                return;
            }
            int row = mRows.Count;
            mRows.Add(cells.ToArray());
            if (row == 0)
            {
                for (int i = 0; i < cells.Count; i++)
                {
                    if (cells[i].Length > 0 && !mColumns.ContainsKey(cells[i]))
                    {
                        mColumns.Add(cells[i], i);
                    }
                }
            }
            else if (row >= 2 && cells[0].Length > 0 && !mRowById.ContainsKey(cells[0]))
            {
                mRowById.Add(cells[0], row);
            }
        }
    }
}
