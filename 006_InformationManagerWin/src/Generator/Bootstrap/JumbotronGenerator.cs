/*
 * Gathers heading, body text and an optional link for BootstrapJumbotronGenerator; the link fields
 * sit in a group box shown only while the checkbox is ticked. None of its inputs calls
 * Dialog.Update, so the HTML is produced only when something calls Generate.
 */
using System;
using System.Windows.Forms;
using InformationManagerLogic.UIGenerators;

using InformationManagerLogic;

namespace InformationManagerWin.Generator.Bootstrap
{
    public partial class  JumbotronGenerator : AGeneratorControl
    {
        private BootstrapJumbotronGenerator _generator = new BootstrapJumbotronGenerator();

        public JumbotronGenerator()
        {
            InitializeComponent();

            comboOption.SelectedIndex = 0;
            comboSize.SelectedIndex = 0;
        }        

        private void checkBoxLink_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxLink.Visible = checkBoxLink.Checked;
        }

        public override string Generate()
        {
            // The link values are passed even while the group is hidden; checkBoxLink.Checked
            // tells the generator whether to use them.
            return _generator.Generate(textHeading.Text, textText.Text, checkBoxLink.Checked, textLinkText.Text, textURL.Text, comboOption.SelectedIndex, comboSize.SelectedIndex);
        }

        public override void FocusFirst()
        {
            textHeading.Focus();
            textHeading.SelectAll();
        }

        private void buttonUrl_Click(object sender, EventArgs e)
        {
            string clipboardURL = MainForm.GetURLFromClipboard();
            EditorDialogs.LinkDialog linkDlg;
            // A URL found on the clipboard is handed to the link dialog as a starting value; the
            // result replaces textURL only on OK.
            if ( !string.IsNullOrEmpty(clipboardURL) )
            {
                linkDlg = new EditorDialogs.LinkDialog(InformationManagerLogic.ProjectLogic.Instance.ProjectData.SelectedNode, clipboardURL);
            }
            else
            {
                linkDlg = new EditorDialogs.LinkDialog(InformationManagerLogic.ProjectLogic.Instance.ProjectData.SelectedNode);
            }
            using (linkDlg)
            {
                if (linkDlg.ShowDialog() == DialogResult.OK)
                {
                    textURL.Text = linkDlg.Link;
                }
            }
        }
    }
}
