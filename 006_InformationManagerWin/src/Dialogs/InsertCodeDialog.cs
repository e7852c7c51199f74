/*
 * Lets the user paste clipboard text into an embedded HTML editor and closes with OK or Cancel as
 * its DialogResult; the caller reads the edited text through GetCode.
 */
using InformationManagerWin.controls;

using System;
using System.Windows.Forms;

namespace InformationManagerWin.Dialogs
{
    public partial class InsertCodeDialog : Form
    {
        public InsertCodeDialog()
        {
            InitializeComponent();
        }

        public string GetCode()
        {
            return this.htmlEditorControl.htmlEditor.AvalonEditor.Text;
        }

        private void buttonPaste_Click(object sender, EventArgs e)
        {
            // Pasting replaces the whole editor text; without text on the clipboard nothing
            // changes.
            if (Clipboard.ContainsText())
            {
                this.htmlEditorControl.htmlEditor.AvalonEditor.Text = Clipboard.GetText();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
}
