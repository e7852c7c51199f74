using System;
using System.Text;

namespace InformationManagerLogic.Table
{
    /// <summary>
    /// Writes a TableModel as a Markdown pipe table. Row 0 becomes the header row.
    /// </summary>
    public class TableGenerator
    {
        private readonly TableModel _model;

        public TableGenerator(TableModel model)
        {
            _model = model;
        }

        /// <summary>
        /// One line per row, the separator after the header, each line ended by a line break.
        /// Empty when the table has no rows or columns.
        /// </summary>
        public string GenerateTable()
        {
            if (_model.Rows == 0 || _model.Cols == 0)
            {
                return "";
            }

            var widths = new int[_model.Cols];
            for (int col = 0; col < _model.Cols; col++)
            {
                widths[col] = 3;
                if (_model.FillWithSpaces)
                {
                    for (int row = 0; row < _model.Rows; row++)
                    {
                        widths[col] = Math.Max(widths[col], (_model.Model[row, col] ?? "").Length);
                    }
                }
            }

            var sb = new StringBuilder();
            for (int row = 0; row < _model.Rows; row++)
            {
                sb.Append("|");
                for (int col = 0; col < _model.Cols; col++)
                {
                    string cell = _model.Model[row, col] ?? "";
                    if (_model.FillWithSpaces)
                    {
                        cell = cell.PadRight(widths[col]);
                    }
                    sb.Append(" " + cell + " |");
                }
                sb.Append(Environment.NewLine);

                if (row == 0)
                {
                    sb.Append("|");
                    for (int col = 0; col < _model.Cols; col++)
                    {
                        sb.Append(" " + new string('-', widths[col]) + " |");
                    }
                    sb.Append(Environment.NewLine);
                }
            }
            return sb.ToString();
        }
    }
}
