/*
 * Shows a text box filled with the default text under a label, and on closing with OK copies the
 * text into Result. If a validator was given, it checks the text first; a failed check shows its
 * message and cancels the close, so the user can correct the input. Any other close leaves Result
 * at its starting value. Shown selects the whole text, so typing replaces the default.
 */
using InformationManagerLogic.Validation;
using System;
using System.Windows.Forms;

namespace InformationManagerWin.Dialogs
{
    /// <summary>
    /// Generic simple input dialog with validator.
    /// </summary>
    public partial class InputDialog : Form
    {
        private IValidator _validator;

        public string Result { get { return _result; } }
        private string _result = "";

        public InputDialog(string header, string label, string defaultText, IValidator validator)
        {
            InitializeComponent();
            _validator = validator;
            this.labelHeader.Text = label;
            // An empty header keeps the caption from the form's resources.
            if (header != "") { this.Text = header; }
            this.textBox.Text = defaultText;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
        }

        private void HandleClose()
        {
            this._result = textBox.Text;
        }

        private void InputDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK and Cancel come from the buttons' DialogResult and the form's AcceptButton and
            // CancelButton, so only OK runs the check.
            if (DialogResult == DialogResult.OK)
            {
                if (_validator != null)
                {
                    ValidationResult vr = _validator.Validate(this.textBox.Text);
                    if (!vr.OK)
                    {
                        MessageBox.Show(vr.Msg, AppResources.InputDialog_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        HandleClose();
                    }
                }
                else
                {
                    HandleClose();
                }
            }
        }

        private void InputDialog_Shown(object sender, EventArgs e)
        {
            // Selecting everything before focusing lets the first keystroke overwrite the default
            // text.
            textBox.SelectAll();
            textBox.Focus();
        }
    }
}
