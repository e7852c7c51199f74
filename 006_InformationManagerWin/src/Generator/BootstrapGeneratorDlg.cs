/*
 * Hosts the generator controls in tabs and shows the HTML of the selected one both as editable
 * code and as a rendered preview. Each generator calls Update on change; Update writes the code
 * into the editor and, unless a preview is still loading, hands it to a background worker whose
 * result the web browser navigates to. OK keeps the possibly hand-edited editor text in HtmlCode
 * for the caller.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using InformationManagerWin.Generator.Bootstrap;
using InformationManagerWin.controls;
using InformationManagerLogic;
using InformationManagerLogic.UIGenerators;

namespace InformationManagerWin.Generator
{
    public partial class BootstrapGeneratorDlg : Form, IUpdate
    {
        /// <summary>
        /// Set on the worker thread in DoWork and cleared on the UI thread when the browser
        /// finishes loading, so it is volatile.
        /// </summary>
        private volatile bool _busy = false;

        public BootstrapGeneratorDlg()
        {
            InitializeComponent();

            // Assigned only after InitializeComponent, so change events raised while the child
            // controls set their defaults found no dialog.
            bootstrapButtonPanel.Dialog = this;
            alertGenerator.Dialog = this;
            wellGenerator.Dialog = this;
            pageHeader.Dialog = this;

            UpdateSelectionChanged();
        }

        private void UpdateSelectionChanged()
        {
            AGeneratorControl generatorCtrl = GetCurrent();
            if (generatorCtrl != null)
            {
                Update(generatorCtrl.Generate());
                generatorCtrl.FocusFirst();
            }
            else
            {
                Update("");
            }            
        }

        public void Update(object obj)
        {
            string html = obj as string;
            htmlEditorControl.htmlEditor.AvalonEditor.Text = html;

            // While busy, only the editor text changes; RunWorkerAsync throws if the worker is
            // still running before DoWork has set _busy, and that is swallowed.
            if (!_busy)
            {
                try
                {
                    backgroundWorkerPreview.RunWorkerAsync(html);
                }
                catch
                { }
            }
        }

        private string _htmlCode = "";
        public string HtmlCode
        {
            get { return _htmlCode; }
            set { _htmlCode = value; }
        }

        public AGeneratorControl GetCurrent()
        {
            AGeneratorControl currbaseControl = null;
            TabPage currPage = tabControl.SelectedTab;

            if ((currPage != null) && (currPage.Controls.Count >= 1))
            {
                // Each tab holds its generator as its first control; an empty page or any other
                // control yields null.
                currbaseControl = currPage.Controls[0] as AGeneratorControl;
            }
            return currbaseControl;
        }
        #region Events
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            HtmlCode = htmlEditorControl.htmlEditor.AvalonEditor.Text;
        }
        #endregion
        private void backgroundWorkerPreview_DoWork(object sender, DoWorkEventArgs e)
        {
            _busy = true;
            e.Result = GeneratorPreview.Generate(e.Argument as string);
        }

        private void backgroundWorkerPreview_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {            
            webBrowser.Navigate(e.Result as string);
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            _busy = false;
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSelectionChanged();
        }
    }
}
