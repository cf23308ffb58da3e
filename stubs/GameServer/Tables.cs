// Part of the game server stand-in: the client's own data tables (Resources/Res/Tables, linked into the output), read as a server shares them.
using System;
using System.Collections.Generic;
using System.IO;

namespace GameServer
{
    public static class Tables
    {
        /// <summary>Rows of a table by its first column; row 0 names the columns, row 1 describes them.</summary>
        public static Dictionary<int, Dictionary<string, string>> Load(string name)
        {
            Dictionary<int, Dictionary<string, string>> rows = new Dictionary<int, Dictionary<string, string>>();
            string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Tables", name + ".csv"));
            string[] head = lines[0].Split(',');
            for (int i = 2; i < lines.Length; i++)
            {
                string[] cells = lines[i].Split(',');
                if (cells[0].Length == 0) continue;
                Dictionary<string, string> row = new Dictionary<string, string>();
                for (int c = 0; c < head.Length && c < cells.Length; c++)
                {
                    row[head[c]] = cells[c];
                }
                rows[int.Parse(cells[0])] = row;
            }
            return rows;
        }

        public static int Int(Dictionary<string, string> row, string column)
        {
            string v;
            return row.TryGetValue(column, out v) && v.Length > 0 ? int.Parse(v) : 0;
        }
    }
}
