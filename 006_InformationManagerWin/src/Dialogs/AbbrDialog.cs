using System;
using System.Windows.Forms;

namespace InformationManagerWin.Dialogs
{
    /// <summary>
    /// Asks for an abbreviation and the text it stands for.
    /// </summary>
    public partial class AbbrDialog : Form
    {
        public AbbrDialog()
        {
            InitializeComponent();
        }

        public string Abbreviation
        {
            get { return textAbbreviation.Text; }
            set { textAbbreviation.Text = value; }
        }

        public string FullText
        {
            get { return textFullText.Text; }
        }

        private void AbbrDialog_Shown(object sender, EventArgs e)
        {
            // With the abbreviation given (the selected word), the long form is typed next.
            if (Abbreviation.Length > 0)
            {
                textFullText.Focus();
            }
        }

        private void text_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = Abbreviation.Trim().Length > 0 && FullText.Trim().Length > 0;
        }
    }
}
