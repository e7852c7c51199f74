/*
 * Edits a TableModel in a DataGridView. The row and column spinners resize the model, and the grid
 * is then rebuilt from it. The model is the source of truth: UpdateModel copies the grid cells
 * back into it before any resize, row or column delete, or close with OK, so typed content
 * survives each rebuild. _isUpdating stops the spinners' change handler from running while the
 * code sets their values. Callers set TableModel before showing the dialog and read it after an OK
 * result.
 */
using System;
using System.Windows.Forms;
using InformationManagerLogic.Table;

namespace InformationManagerWin.EditorDialogs
{
    /// <summary>
    /// Creates a table.
    /// </summary>
    public partial class MarkdownTableDialog : Form
    {
		public TableModel TableModel
		{
			get => _tableModel;
			set { _tableModel = value; }
		}

        private TableModel _tableModel = new TableModel();

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="MarkdownTableDialog"/> class.
        /// </summary>
        public MarkdownTableDialog()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Set while the code itself assigns the spinner values, so ValueRowsOrColsChanged ignores
        /// those changes.
        /// </summary>
        private bool _isUpdating = false;

        private void TableDialog_Shown(object sender, EventArgs e)
        {
            _isUpdating = true;
            // The model's sizes must stay within the spinner ranges (up to 50 columns and 1000
            // rows), because assigning a NumericUpDown value outside its range throws.
            edtCols.Value = Convert.ToInt16(_tableModel.Cols);
            edtRows.Value = Convert.ToInt16(_tableModel.Rows);
            chkFillWithSpaces.Checked = TableModel.FillWithSpaces;
            _isUpdating = false;
            // The grid is built only once, here, after the suppressed spinner changes. The grid is
            // still empty at this point, so UpdateModel returns early and does not overwrite the
            // model's cells.
            ValueRowsOrColsChanged(null, null);
        }

        private void UpdateUI()
        {
            gridContent.Rows.Clear();
            gridContent.Columns.Clear();
            // The grid is rebuilt from scratch, and the spinners are synchronised without
            // re-entering the change handler.
            _isUpdating = true;
            edtCols.Value = Convert.ToInt16(_tableModel.Cols);
            edtRows.Value = Convert.ToInt16(_tableModel.Rows);
            _isUpdating = false;
            for (int col = 0; col < _tableModel.Cols; col++)
            {
                gridContent.Columns.Add((col + 1).ToString(), (col + 1).ToString());
            }

            // With zero columns, no rows are added, because a DataGridView cannot hold rows
            // without columns.
            if (gridContent.Columns.Count == 0)
            {
                return;
            }

            for (int row = 0; row < _tableModel.Rows; row++)
            {
                gridContent.Rows.Add();
            }

            for (int col = 0; col < gridContent.Columns.Count; col++)
            {
                gridContent.Columns[col].Width = 100;
            }

            // fill content.
            for (int row = 0; row < _tableModel.Rows; row++)
            {
                for (int col = 0; col < _tableModel.Cols; col++)
                {
                    gridContent.Rows[row].Cells[col].Value = _tableModel.Model[row, col];
                }
            }

            foreach (DataGridViewColumn c in gridContent.Columns)
            {
                // Sorting is disabled so that grid row order always matches the model's row
                // indexes.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void UpdateModel()
        {
            // The checkbox is copied into the model only here, so it takes effect on OK, on a
            // resize or on a delete.
            TableModel.FillWithSpaces = chkFillWithSpaces.Checked;
            for (int row = 0; row < _tableModel.Rows; row++)
            {
                for (int col = 0; col < _tableModel.Cols; col++)
                {
                    // An empty grid (before the first build, or with zero columns) has nothing to
                    // copy, so the whole method returns.
                    if (gridContent.Rows.Count == 0)
                    {
                        return;
                    }

                    // Cells left empty (null) keep whatever value the model already had.
                    if (gridContent.Rows[row].Cells[col].Value != null)
                    {
                        _tableModel.Model[row, col] = gridContent.Rows[row].Cells[col].Value.ToString();
                    }
                }
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ValueRowsOrColsChanged(object sender, EventArgs e)
        {
            if (_isUpdating)
            {
                return;
            }

            // The grid is copied into the model while Rows and Cols still hold the old size, so
            // the loop indexes match the grid. Resizing the model first would index cells the grid
            // does not have.
            UpdateModel();
            var rows = Convert.ToInt32(edtRows.Value);
            var cols = Convert.ToInt32(edtCols.Value);
            _tableModel.Rows = rows;
            _tableModel.Cols = cols;
            UpdateUI();
        }

        private void TableDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK writes the grid back. A cancel asks for confirmation, and answering No keeps
            // the dialog open.
            if (DialogResult == DialogResult.OK)
            {
                UpdateModel();
            }

            if (DialogResult == DialogResult.Cancel &&
                MessageBox.Show(Properties.Resources.TableDialog_Discard, AppResources.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void ButtonRandomData_Click(object sender, EventArgs e)
        {
            _tableModel.FillRandomData();
            UpdateUI();
        }

        private void ButtonDeleteRow_Click(object sender, EventArgs e)
        {
            if (gridContent.CurrentCell == null)
            {
                return;
            }

            // Grid edits go into the model first; UpdateUI rebuilds the grid from it.
            UpdateModel();
            // The index is read before UpdateUI clears the grid and resets the current cell.
            _tableModel.DeleteRow(gridContent.CurrentCell.RowIndex);
            UpdateUI();
        }

        private void ButtonDeleteColumn(object sender, EventArgs e)
        {
            if (gridContent.CurrentCell == null)
            {
                return;
            }

            // Grid edits go into the model first; UpdateUI rebuilds the grid from it.
            UpdateModel();
            _tableModel.DeleteCol(gridContent.CurrentCell.ColumnIndex);
            UpdateUI();
        }

        private void gridContent_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void gridContent_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // HitTest returns -1 outside the cells. A right-click on a cell makes it current,
                // so the menu's delete commands act on that cell. A right-click elsewhere leaves
                // the previous current cell in place.
                var row = gridContent.HitTest(e.X, e.Y).RowIndex;
                var col = gridContent.HitTest(e.X, e.Y).ColumnIndex;
                if (row >= 0 && col >= 0)
                {
                    gridContent.CurrentCell = gridContent.Rows[row].Cells[col];
                }

                // MousePosition is in screen coordinates, which is what this Show overload
                // expects. The menu opens even when no cell was hit.
                contextMenuTable.Show(MousePosition.X, MousePosition.Y);
            }
        }

        #endregion
    }
}
