/*
 * Edits a project's CHM export settings and its HTML page template in a two-tab user control.
 * ModelToForm copies a CHMExportData object into the controls, and FormToModel writes them back
 * into the project's own CHMExportData and the application settings. The template tab pairs an
 * HTML editor with a preview generator that follows the chosen theme name. Toolbar handlers insert
 * macros, save or restore the template, and pick a theme, and a short status message confirms a
 * save.
 */
using DALogic.Language;
using DAWPFControls.Web;
using InformationManagerLogic;
using InformationManagerLogic.CHM;
using InformationManagerLogic.Model;
using InformationManagerWin.Dialogs;
using InformationManagerWin.EditorDialogs;
using InformationManagerWin.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace InformationManagerWin.CHM
{
    /// <summary>
    /// CHM-Einstellungen
    /// </summary>
    public partial class CHMSettings : UserControl
    {
        /// <summary>
        /// Null until Data is assigned or FormToModel runs; ModelToForm reads it without a check,
        /// so Data must be set first.
        /// </summary>
        private CHMExportData _data;
        private ChmTemplateController _templateController = new ChmTemplateController();
        /// <summary>
        /// Shared with the HTML editor; its ThemeName is set in ModelToForm and again after a theme
        /// is picked, so previews use the current theme.
        /// </summary>
        private ChmSettingsPreviewGenerator _previewGenerator = new ChmSettingsPreviewGenerator();

        public CHMSettings()
        {
            InitializeComponent();

            // Design-time views skip this block, so the designer never builds the language list or
            // the custom preview generator.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                // The item order here gives the indexes that ModelToForm and FormToModel use,
                // because the language is stored as a combo box index.
                foreach (LanguageIDItem item in new DALogic.Language.LanguageTools().GetLanguageIDItemList())
                {
                    cboLanguage.Items.Add(item.Label);
                }

                // Replaces the designer's default preview generator with the theme-aware one and
                // turns automatic preview on.
                htmlSourceEditor.PreviewGenerator = _previewGenerator;
                htmlSourceEditor.AutoPreview = true;

                filePathControl.Filter = Resources.SetHelpCompilerPathDlg_AllFiles;
                filePathControl.LinkLabelMessage = Resources.SetHelpCompilerPathDlg_DownloadHtmlHelpWorkshop;
                filePathControl.timerRefresh.Enabled = true;
            }
        }

        private void CHMSettings_Load(object sender, EventArgs e)
        {
        }

        public void ModelToForm()
        {
            edtTitle.Text = _data.Title;
            // A stored index of -1 clears the selection; any other index must be within the item
            // list built in the constructor.
            cboLanguage.SelectedIndex = _data.Language;
            textBoxStartPage.Text = _data.StartPage;
            chkCreateSearch.Checked = _data.AddFullTextSearch;

            // NumericUpDown throws if a value lies outside its range: Left 0–5000, Top 0–50000,
            // Width 1–4000, Height 1–5000.
            edtLeft.Value = _data.WindowLeft;
            edtTop.Value = _data.WindowTop;
            edtWidth.Value = _data.WindowWidth;
            edtHeight.Value = _data.WindowHeight;

            chkHideShow.Checked = _data.ButtonHideShow;
            chkBack.Checked = _data.ButtonBack;
            chkForward.Checked = _data.ButtonForward;
            chkStop.Checked = _data.ButtonStop;
            chkRefresh.Checked = _data.ButtonRefresh;
            chkHome.Checked = _data.ButtonHome;
            chkOptions.Checked = _data.ButtonOptions;
            chkPrint.Checked = _data.ButtonPrint;

            chkAddRoot.Checked = _data.AddRoot;

            templateNameLabel.Text = _data.ThemeName;
            filePathControl.FileName = AppSettings.HelpCompilerPath;
            htmlSourceEditor.SetContent(_data.ChmController.GetTemplate());
            _previewGenerator.ThemeName = _data.ThemeName;
            // Runs last so the root picture matches the checkbox value loaded above.
            HandleRootPicture();
        }

        public void FormToModel()
        {
            // Fetches the project's CHMExportData again, so the values go into the project's
            // object even if Data held another instance.
            _data = ProjectLogic.Instance.ProjectData.ChmExportData;
            _data.Title = edtTitle.Text;
            _data.Language = cboLanguage.SelectedIndex;
            _data.StartPage = textBoxStartPage.Text;
            _data.AddFullTextSearch = chkCreateSearch.Checked;

            // The spinners have no decimal places, so the decimal-to-int conversion keeps each
            // value as shown.
            _data.WindowLeft = Convert.ToInt32(edtLeft.Value);
            _data.WindowTop = Convert.ToInt32(edtTop.Value);
            _data.WindowWidth = Convert.ToInt32(edtWidth.Value);
            _data.WindowHeight = Convert.ToInt32(edtHeight.Value);

            _data.ButtonHideShow = chkHideShow.Checked;
            _data.ButtonBack = chkBack.Checked;
            _data.ButtonForward = chkForward.Checked;
            _data.ButtonStop = chkStop.Checked;
            _data.ButtonRefresh = chkRefresh.Checked;
            _data.ButtonHome = chkHome.Checked;
            _data.ButtonOptions = chkOptions.Checked;
            _data.ButtonPrint = chkPrint.Checked;

            _data.AddRoot = chkAddRoot.Checked;

            _data.ThemeName = templateNameLabel.Text;
            // The edited template is saved through the export data's own controller, not through
            // the control's _templateController.
            _data.ChmController.SaveTemplate(htmlSourceEditor.GetContent());

            AppSettings.HelpCompilerPath = filePathControl.FileName;
        }

        public CHMExportData Data { get => _data; set => _data = value; }

        private void chkAddRoot_CheckedChanged(object sender, EventArgs e)
        {
            HandleRootPicture();
        }

        private void HandleRootPicture()
        {
            // Exactly one of the two pictures is visible: the no-root image when unchecked, the
            // single-root image when checked.
            pictureBoxNoRoot.Visible = !chkAddRoot.Checked;
            pictureBoxSingleRoot.Visible = chkAddRoot.Checked;
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a positioning dialog set to the current spinner values and copies the result back
        /// only on OK.
        /// </summary>
        private void buttonConfigSize_Click(object sender, EventArgs e)
        {
            using (WindowsPositionerDialog dlg = new WindowsPositionerDialog())
            {
                dlg.Top = Convert.ToInt32(edtTop.Value);
                dlg.Left = Convert.ToInt32(edtLeft.Value);
                dlg.Width = Convert.ToInt32(edtWidth.Value);
                dlg.Height = Convert.ToInt32(edtHeight.Value);
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    int iTop = dlg.Top;
                    int iLeft = dlg.Left;
                    int iWidth = dlg.Width;
                    int iHeight = dlg.Height;

                    // Negative positions or sizes from the dialog are raised to 0 before they
                    // reach the spinners; for example, Left -20 becomes 0.
                    if (iTop < 0) iTop = 0;
                    if (iLeft < 0) iLeft = 0;
                    if (iWidth < 0) iWidth = 0;
                    if (iHeight < 0) iHeight = 0;

                    edtLeft.Value = iLeft;
                    edtTop.Value = iTop;
                    edtWidth.Value = iWidth;
                    edtHeight.Value = iHeight;
                }
            }
        }

        private void buttonMacro_Click(object sender, EventArgs e)
        {
            using (MacroDialog dlg = new MacroDialog(MacroDialog.MODE.GLOBAL))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Inserts the chosen macro's tag into the template text.
                    htmlSourceEditor.InsertText(dlg.SelectedMacro.GetTag());
                }
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Saves through the control's own template controller, then shows a confirmation in
            // the status strip.
            _templateController.SaveTemplate(htmlSourceEditor.GetContent());
            SetMessage(Resources.CHMSettings_TemplateSaved);
        }

        private void SetMessage(string text)
        {
            labelMessage.Text = text;
            // The timer ticks after 3000 ms, and the tick clears the message.
            timerMessage.Enabled = true;
        }

        private void timerMessage_Tick(object sender, EventArgs e)
        {
            // Stops the timer first so the message is cleared only once per SetMessage call.
            timerMessage.Enabled = false;
            labelMessage.Text = "";
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            // The dialog gets the current template text and the current theme name as its
            // preselection.
            using (BootstrapThemeSelectionDlg dlg = new BootstrapThemeSelectionDlg(htmlSourceEditor.GetContent()))
            {
                dlg.SelectedTemplateName = templateNameLabel.Text;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Only the theme name changes here; the editor text stays as it was, and the
                    // preview is rebuilt with the new theme.
                    _previewGenerator.ThemeName = dlg.SelectedTemplateName;
                    templateNameLabel.Text = dlg.SelectedTemplateName;
                    htmlSourceEditor.DoGeneratePreview();
                }
            }
        }

        private void buttonRestore_Click(object sender, EventArgs e)
        {
            // After a Yes the editor holds the default template, but nothing is saved until Save
            // or FormToModel runs.
            if (MessageBox.Show(Resources.CHMSettings_RestoreTemplateMsg, Resources.CHMSetings_RestoreTemplate, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                htmlSourceEditor.SetContent(_templateController.GetDefaultTemplate());
            }

        }

        private void buttonStartPage_Click(object sender, EventArgs e)
        {
            // Lets the user pick a link within the project's root, which then becomes the start
            // page text.
            using (LinkDialog dlg = new LinkDialog(ProjectLogic.Instance.ProjectData.Root, true))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    textBoxStartPage.Text = dlg.Link;
                }
            }
        }
    }
}
