using System;
using System.Windows.Forms;
using InformationManagerLogic.UIGenerators;

namespace InformationManagerWin.EditorDialogs
{
    /// <summary>
    /// Size, CSS classes and style of a table of the HTML editor. In edit mode the table exists
    /// already: only its classes and style can be changed.
    /// </summary>
    public partial class InsertTableDlg : Form
    {
        private readonly HtmlTableGenerator _generator = new HtmlTableGenerator();

        /// <summary>
        /// Set while code fills the controls, so their change events do not write half-filled
        /// values back.
        /// </summary>
        private bool _isUpdating;

        private bool _editMode;

        public InsertTableDlg()
        {
            InitializeComponent();
            UpdateControls();
        }

        /// <summary>
        /// What the dialog gives for the table; it follows the controls.
        /// </summary>
        public HtmlTableGenerator Generator
        {
            get { return _generator; }
        }

        public bool EditMode
        {
            get { return _editMode; }
            set
            {
                _editMode = value;
                groupBoxSize.Enabled = !value;
                if (value)
                {
                    Text = Properties.Resources.InsertTableDlg_EditTable;
                }
            }
        }

        /// <summary>
        /// Shows the class and style attributes of the table being edited.
        /// </summary>
        public void SetEditData(string cssClass, string cssStyle)
        {
            _generator.SetCSS(cssClass);
            _generator.Style = cssStyle;
            UpdateControls();
        }

        private void UpdateControls()
        {
            _isUpdating = true;
            edtRows.Value = _generator.Rows;
            edtCols.Value = _generator.Columns;
            chkTable.Checked = _generator.Table;
            chkStriped.Checked = _generator.Striped;
            chkBordered.Checked = _generator.Bordered;
            chkHover.Checked = _generator.Hover;
            chkCondensed.Checked = _generator.Condensed;
            textClasses.Text = _generator.OtherClasses;
            textStyle.Text = _generator.Style;
            _isUpdating = false;
        }

        private void InputChanged(object sender, EventArgs e)
        {
            if (_isUpdating)
            {
                return;
            }
            _generator.Rows = (int)edtRows.Value;
            _generator.Columns = (int)edtCols.Value;
            _generator.Table = chkTable.Checked;
            _generator.Striped = chkStriped.Checked;
            _generator.Bordered = chkBordered.Checked;
            _generator.Hover = chkHover.Checked;
            _generator.Condensed = chkCondensed.Checked;
            _generator.OtherClasses = textClasses.Text;
            _generator.Style = textStyle.Text;
        }
    }
}
