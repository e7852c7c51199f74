using System;

namespace InformationManagerLogic.Table
{
    /// <summary>
    /// Content of a Markdown table: a grid of cell texts. Row 0 is the header row.
    /// </summary>
    public class TableModel
    {
        private string[,] _model;

        public TableModel() : this(5, 3)
        {
        }

        public TableModel(int rows, int cols)
        {
            _model = NewGrid(rows, cols);
        }

        /// <summary>
        /// The cells as [row, col]. Cells never set are "".
        /// </summary>
        public string[,] Model
        {
            get { return _model; }
        }

        /// <summary>
        /// Number of rows, the header included. Changing it keeps the cells that still fit.
        /// </summary>
        public int Rows
        {
            get { return _model.GetLength(0); }
            set { Resize(value, Cols); }
        }

        /// <summary>
        /// Number of columns. Changing it keeps the cells that still fit.
        /// </summary>
        public int Cols
        {
            get { return _model.GetLength(1); }
            set { Resize(Rows, value); }
        }

        /// <summary>
        /// The generated table pads every cell to the width of its column.
        /// </summary>
        public bool FillWithSpaces { get; set; }

        /// <summary>
        /// Fills the header with column names and the other cells with random numbers.
        /// </summary>
        public void FillRandomData()
        {
            var random = new Random();
            for (int col = 0; col < Cols; col++)
            {
                if (Rows > 0)
                {
                    _model[0, col] = "Column " + (col + 1);
                }
                for (int row = 1; row < Rows; row++)
                {
                    _model[row, col] = random.Next(1000).ToString();
                }
            }
        }

        public void DeleteRow(int row)
        {
            if (row < 0 || row >= Rows)
            {
                return;
            }
            string[,] grid = NewGrid(Rows - 1, Cols);
            for (int r = 0, target = 0; r < Rows; r++)
            {
                if (r == row)
                {
                    continue;
                }
                for (int c = 0; c < Cols; c++)
                {
                    grid[target, c] = _model[r, c];
                }
                target++;
            }
            _model = grid;
        }

        public void DeleteCol(int col)
        {
            if (col < 0 || col >= Cols)
            {
                return;
            }
            string[,] grid = NewGrid(Rows, Cols - 1);
            for (int r = 0; r < Rows; r++)
            {
                for (int c = 0, target = 0; c < Cols; c++)
                {
                    if (c == col)
                    {
                        continue;
                    }
                    grid[r, target] = _model[r, c];
                    target++;
                }
            }
            _model = grid;
        }

        private void Resize(int rows, int cols)
        {
            string[,] grid = NewGrid(rows, cols);
            for (int r = 0; r < Math.Min(rows, Rows); r++)
            {
                for (int c = 0; c < Math.Min(cols, Cols); c++)
                {
                    grid[r, c] = _model[r, c];
                }
            }
            _model = grid;
        }

        private static string[,] NewGrid(int rows, int cols)
        {
            var grid = new string[Math.Max(0, rows), Math.Max(0, cols)];
            for (int r = 0; r < grid.GetLength(0); r++)
            {
                for (int c = 0; c < grid.GetLength(1); c++)
                {
                    grid[r, c] = "";
                }
            }
            return grid;
        }
    }
}
