using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace InformationManagerLogic.Table
{
    /// <summary>
    /// Reads a Markdown pipe table: a header row, a separator row of dashes and the body rows.
    /// </summary>
    public class TableParser
    {
        private static readonly Regex SeparatorRow = new Regex(@"^\s*\|?\s*:?-+:?\s*(\|\s*:?-+:?\s*)*\|?\s*$");
        private static readonly Regex CellSeparator = new Regex(@"(?<!\\)\|");

        /// <summary>
        /// True when the text has a header row with a pipe followed by a separator row.
        /// </summary>
        public static bool IsTable(string text)
        {
            if (String.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            List<string> lines = GetLines(text);
            return lines.Count >= 2 && lines[0].Contains("|") && SeparatorRow.IsMatch(lines[1]);
        }

        /// <summary>
        /// The cells of the table; rows with fewer cells are filled up with "". Throws
        /// FormatException when the text is no table.
        /// </summary>
        public TableModel ParseTable(string text)
        {
            if (!IsTable(text))
            {
                throw new FormatException("The text is no Markdown table.");
            }
            List<string> lines = GetLines(text);
            lines.RemoveAt(1);
            List<List<string>> rows = lines.Select(SplitRow).ToList();
            var model = new TableModel(rows.Count, rows.Max(r => r.Count));
            for (int row = 0; row < rows.Count; row++)
            {
                for (int col = 0; col < rows[row].Count; col++)
                {
                    model.Model[row, col] = rows[row][col];
                }
            }
            return model;
        }

        private static List<string> GetLines(string text)
        {
            return text.Replace("\r\n", "\n").Split('\n').Where(l => l.Trim().Length > 0).ToList();
        }

        private static List<string> SplitRow(string line)
        {
            string row = line.Trim();
            if (row.StartsWith("|"))
            {
                row = row.Substring(1);
            }
            if (row.EndsWith("|") && !row.EndsWith("\\|"))
            {
                row = row.Substring(0, row.Length - 1);
            }
            return CellSeparator.Split(row).Select(c => c.Trim()).ToList();
        }
    }
}
