/*
 * Suggests a file name with special characters removed and lets the user edit it while typed
 * special characters are blocked. The edited name is returned through FileName when the dialog
 * closes with OK.
 */
using System;
using System.Windows.Forms;
using System.IO;
using InformationManagerLogic;

namespace InformationManagerWin
{
    public partial class OptimizeFileNameDialog : Form
    {
        private string _fileName = "";

        public OptimizeFileNameDialog()
        {
            InitializeComponent();
        }

        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                // Only the name part is kept, so a full path passed in loses its directory.
                _fileName = Path.GetFileName(value);
            }
        }

        private void OptimizeFileNameDialog_Load(object sender, EventArgs e)
        {
            edtOldName.Text = _fileName;
            edtNewName.Text = StringUtils.RemoveAllSpecialChars(_fileName);
            edtNewName.Focus();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            EndOK();
        }

        private void EndOK()
        {
            string newFileName = edtNewName.Text;
            DialogResult = DialogResult.OK;
            // This goes through the setter, so a path typed into the box is cut down to its last
            // segment.
            FileName = newFileName;
            Close();
        }

        private void edtNewName_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                EndOK();
            }
        }

        private void edtNewName_KeyPress(object sender, KeyPressEventArgs e)
        {
            string keyChar = e.KeyChar.ToString();
            // Backspace is let through so the user can still delete characters.
            if (StringUtils.HasSpecialChars(keyChar) && keyChar != "\b")
            {
                e.Handled = true;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OptimizeFileNameDialog_Shown(object sender, EventArgs e)
        {
            // Repeats the focus call from Load, where the form isn't visible yet and focusing can
            // fail.
            edtNewName.Focus();
        }
    }
}
