// Stand-in for DADocuments.Controls.UsrCtrlPageSettings of the maker's DADocuments library (not
// available): the page setup panel for an HTMLDocument. Margins are shown in millimetres.
using System.Drawing;
using System.Windows.Forms;

namespace DADocuments.Controls
{
    public class UsrCtrlPageSettings : UserControl
    {
        public NumericUpDown NumericTop;
        public NumericUpDown NumericBottom;
        public NumericUpDown NumericLeft;
        public NumericUpDown NumericRight;
        private CheckBox _checkDocInfo;
        private TextBox _textHeader;
        private TextBox _textFooter;
        private ComboBox _comboLeftBorder;

        public UsrCtrlPageSettings()
        {
            NumericTop = AddMargin("Top margin (mm):", 0);
            NumericBottom = AddMargin("Bottom margin (mm):", 1);
            NumericLeft = AddMargin("Left margin (mm):", 2);
            NumericRight = AddMargin("Right margin (mm):", 3);

            AddLabel("Left margin:", 4);
            _comboLeftBorder = new ComboBox();
            _comboLeftBorder.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboLeftBorder.Items.AddRange(new object[] { "Same on every page", "Mirrored on even pages" });
            _comboLeftBorder.SelectedIndex = 0;
            Place(_comboLeftBorder, 4, 200);

            AddLabel("Header:", 5);
            _textHeader = new TextBox();
            Place(_textHeader, 5, 300);

            AddLabel("Footer:", 6);
            _textFooter = new TextBox();
            Place(_textFooter, 6, 300);

            _checkDocInfo = new CheckBox();
            _checkDocInfo.Text = "Write the document information (title, author, keywords)";
            _checkDocInfo.AutoSize = true;
            _checkDocInfo.Location = new Point(12, 12 + 7 * 30);
            Controls.Add(_checkDocInfo);

            Size = new Size(480, 260);
        }

        public bool DocInfo
        {
            get { return _checkDocInfo.Checked; }
            set { _checkDocInfo.Checked = value; }
        }

        public string Header
        {
            get { return _textHeader.Text; }
            set { _textHeader.Text = value; }
        }

        public string Footer
        {
            get { return _textFooter.Text; }
            set { _textFooter.Text = value; }
        }

        public LeftBorderOptions LeftBorderOptions
        {
            get { return (LeftBorderOptions)_comboLeftBorder.SelectedIndex; }
            set { _comboLeftBorder.SelectedIndex = (int)value; }
        }

        private NumericUpDown AddMargin(string label, int row)
        {
            AddLabel(label, row);
            NumericUpDown numeric = new NumericUpDown();
            numeric.DecimalPlaces = 1;
            numeric.Increment = 0.5M;
            numeric.Minimum = 0;
            numeric.Maximum = 100;
            Place(numeric, row, 80);
            return numeric;
        }

        private void AddLabel(string text, int row)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            label.Location = new Point(12, 15 + row * 30);
            Controls.Add(label);
        }

        private void Place(Control control, int row, int width)
        {
            control.Location = new Point(150, 12 + row * 30);
            control.Width = width;
            Controls.Add(control);
        }
    }
}
