/*
 * Collects button settings (label, style, size, status, URL, target) and turns them into HTML
 * through BootstrapButtonGenerator; each input change regenerates the code and sends it to the
 * owning dialog via Dialog.Update. The URL can be filled from a link dialog that starts with a URL
 * taken from the clipboard.
 */
using InformationManagerLogic;
using InformationManagerLogic.UIGenerators;
using System;
using System.Windows.Forms;

namespace InformationManagerWin.Generator.Bootstrap
{
    public partial class BootstrapButtonPanel : AGeneratorControl
    {
        private BootstrapButtonGenerator _generator;

        public BootstrapButtonPanel()
        {
            _generator = new InformationManagerLogic.UIGenerators.BootstrapButtonGenerator();

            InitializeComponent();

            // Items exist only after InitializeComponent; each assignment raises TextChanged,
            // calling inputChangeEvent before any Dialog is set.
            comboOption.SelectedIndex = 0;
            comboSize.SelectedIndex = 0;
            comboStatus.SelectedIndex = 0;
        }

        public override string Generate()
        {
            // The three list choices go by index, while the target goes by Text because
            // comboTarget is editable and may hold a typed value.
            return _generator.Generate(
                textLabel.Text,
                comboOption.SelectedIndex,
                comboSize.SelectedIndex,
                comboStatus.SelectedIndex,
                textURL.Text,
                comboTarget.Text);
        }

        private void inputChangeEvent(object sender, EventArgs e)
        {
            string html = Generate();
            if (Dialog != null)
            {
                Dialog.Update(html);
            }
        }
        
        private void buttonUrl_Click(object sender, EventArgs e)
        {
            string clipboardURL = MainForm.GetURLFromClipboard();
            EditorDialogs.LinkDialog linkDlg;
            if (!string.IsNullOrEmpty(clipboardURL))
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
                    // Setting the text fires inputChangeEvent, so the preview picks up the chosen
                    // link.
                    textURL.Text = linkDlg.Link;
                }
            }
        }

        public override void FocusFirst()
        {
            textLabel.Focus();
            textLabel.SelectAll();
        }
        
    }
}
