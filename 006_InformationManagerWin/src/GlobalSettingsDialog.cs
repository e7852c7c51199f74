/*
 * Shows the project's global settings in a tabbed dialog and edits them through one ProjectLogic
 * instance. The constructor copies values from ProjectData and the static AppSettings into the
 * controls, and buttonOK_Click copies them back, so each field read in one place needs its
 * matching write in the other. This form writes the settings back only in buttonOK_Click, but some
 * actions take effect at once: resetting the app settings, and adding or deleting template files.
 * The template file list comes from TemplateFileController and is rebuilt when the
 * fileSystemWatcher reports a change in that controller's folder. A few handlers enable or disable
 * dependent checkboxes to match the URL, sitemap and synchronize options.
 */
using InformationManagerWin.CHM;
using InformationManagerWin.controls;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace InformationManagerWin
{
    public partial class GlobalSettingsDialog : Form
    {
        /// <summary>
        /// Project whose ProjectData is read in the constructor and written in buttonOK_Click; the
        /// same object is edited in place, so changes made on OK are visible to the caller without
        /// returning anything.
        /// </summary>
        private InformationManagerLogic.ProjectLogic _logic = null;
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent and placed on the PDF
        /// export tab, which the designer leaves empty.
        /// </summary>
        private DADocuments.Controls.UsrCtrlPageSettings pdfSettings;

        // ********************************************************************
        public GlobalSettingsDialog(InformationManagerLogic.ProjectLogic logic)
        {
            // Must run first, because every statement below reads or writes controls that
            // InitializeComponent creates.
            InitializeComponent();
            pdfSettings = new DADocuments.Controls.UsrCtrlPageSettings();
            this.tabPDFExport.Controls.Add(pdfSettings);

            // The FTP user control's profile-name fields are hidden here, and the dialog's own
            // icon is passed on to it for the windows it opens.
            this.usrCntrFTPSet.LabelProfilname.Visible = false;
            this.usrCntrFTPSet.TextboxProfilname.Visible = false;
            this.usrCntrFTPSet.Icon = this.Icon;

            _logic = logic;
            if(_logic.ProjectData.GeneralSettings.UrlProject != "")
            {
                this.textBoxSettingsURL.Text = _logic.ProjectData.GeneralSettings.UrlProject;
            }
            else
            {
                this.textBoxSettingsURL.Text = "http://";
            }

            this.checkBoxAutoExport.Checked = _logic.ProjectData.GeneralSettings.AutoExport;
            this.checkBoxOptimizeFileNames.Checked = _logic.ProjectData.GeneralSettings.OptimizeFileNames;
            // chkSitemap is set before chkSitemapImages on purpose. When this assignment changes
            // the check state, chkSitemap_CheckedChanged runs and may clear chkSitemapImages, and
            // the next line then writes the stored image-sitemap value over it.
            this.chkSitemap.Checked = _logic.ProjectData.GeneralSettings.Sitemap;
            this.chkSitemapImages.Checked = _logic.ProjectData.GeneralSettings.ImageSitemap;
            this.chkWebPImages.Checked = _logic.ProjectData.GeneralSettings.WebPImage;
            // AutoUpdate is an application-wide setting in AppSettings, not part of the project
            // data, and it is saved with AppSettings.Save in buttonOK_Click.
            this.chkUpdate.Checked = InformationManagerLogic.AppSettings.AutoUpdate;
            this.checkBoxGenerateSearchHtml.Checked = _logic.ProjectData.GeneralSettings.AddHtmlSearch;
            this.checkAutosave.Checked = _logic.ProjectData.GeneralSettings.AutoSave;

            // Loads the HTML and CSS template text from ProjectData.Design into the two editor
            // controls.
            UpdateTemplates();

            // Fills the user control's server, user, password, encryption, thread and directory
            // fields from the project's FTP settings; buttonOK_Click reads them back from the same
            // control.
            this.usrCntrFTPSet.updateControl(_logic.ProjectData.FTPSettings);
            this.chkFTPAutoDelete.Checked = _logic.ProjectData.FTPSettings.AutoDelete;
            this.chkSynchronize.Checked = _logic.ProjectData.FTPSettings.Synchronize;
            // Auto-delete is only meaningful with synchronize switched on, so its checkbox and
            // label start out enabled exactly when Synchronize is set;
            // chkSynchronize_CheckedChanged keeps this in step later.
            this.chkFTPAutoDelete.Enabled = _logic.ProjectData.FTPSettings.Synchronize;
            this.lblAutoDelete.Enabled = _logic.ProjectData.FTPSettings.Synchronize;
            this.chkFTPOpenWebsite.Checked = _logic.ProjectData.FTPSettings.OpenWebsite;
            // Runs after the saved OpenWebsite value is set, so an invalid URL forces that option
            // off at once instead of showing a stale checked state.
            this.handleOpenWebsiteCheckBox();

            // Only CKEditor maps to index 1; every other editor type shows index 0. Since OK turns
            // index 0 into AvalonEdit, any other stored type becomes AvalonEdit once the dialog is
            // confirmed.
            switch (_logic.ProjectData.StandardEditorType)
            {
                case InformationManagerLogic.Model.NodeSettings.EditorType.CKEditor: 
                    {
                        cboStandardEditorType.SelectedIndex = 1;
                        break;
                    }
                default:
                    {
                        cboStandardEditorType.SelectedIndex = 0;
                        break;
                    }
            }

            metatagControl.TextTitle = _logic.ProjectData.MetaSettings.Title;
            metatagControl.TextAuthor = _logic.ProjectData.MetaSettings.Author;
            metatagControl.TextDescription = _logic.ProjectData.MetaSettings.Description;
            metatagControl.TextKeywords = _logic.ProjectData.MetaSettings.Keywords;

            metatagControl.ChkNoIndex = _logic.ProjectData.MetaSettings.RobotsNoIndex;

            metatagControl.ChkNoFollow = _logic.ProjectData.MetaSettings.RobotsNoFollow;

            metatagControl.ChkDate = _logic.ProjectData.MetaSettings.IsDate;

            metatagControl.ChkTime = _logic.ProjectData.MetaSettings.IsTime;

            // The help-id group belongs to per-page metatags and has no project-wide counterpart,
            // so it is hidden here.
            metatagControl.groupBoxHelpID.Visible = false;

            // DateTime.MinValue is the model's "not set" marker, the value OK writes when the box
            // is unchecked. In that case, or when the date option is off, the picker shows today
            // instead of the year 0001.
            if (_logic.ProjectData.MetaSettings.IsDate && _logic.ProjectData.MetaSettings.Date != DateTime.MinValue)
            {
                metatagControl.DatePicker = _logic.ProjectData.MetaSettings.Date;
            }
            else
            {
                metatagControl.DatePicker = DateTime.Today;
            }
            // Same rule as the date: with no stored time the picker starts at the current time.
            if (_logic.ProjectData.MetaSettings.IsTime && _logic.ProjectData.MetaSettings.Time != DateTime.MinValue)
            {
                metatagControl.TimePicker = _logic.ProjectData.MetaSettings.Time;
            }
            else
            {
                metatagControl.TimePicker = DateTime.Now;
            }
            metatagControl.ChkTelephone = _logic.ProjectData.MetaSettings.IsTelephone;
            metatagControl.RadioTelephoneNo = !_logic.ProjectData.MetaSettings.RecognizeTelephone;
            metatagControl.RadioTelephoneYes = _logic.ProjectData.MetaSettings.RecognizeTelephone;

            metatagControl.ChkDateExpires = _logic.ProjectData.MetaSettings.IsDateExpires;
            metatagControl.ChkTimeExpires = _logic.ProjectData.MetaSettings.IsTimeExpires;

            // An absolute expiry date and an expiry in seconds exclude each other. With a date
            // stored the seconds field is blank; otherwise it shows SecondsExpires, where -1 means
            // "none" and also leaves the field blank.
            if (_logic.ProjectData.MetaSettings.IsDateExpires && _logic.ProjectData.MetaSettings.DateExpires != DateTime.MinValue)
            {
                metatagControl.DatePickerExpires = _logic.ProjectData.MetaSettings.DateExpires;
                metatagControl.TextExpires = "";
            }
            else
            {
                metatagControl.DatePickerExpires = DateTime.Today;
                if (_logic.ProjectData.MetaSettings.SecondsExpires != -1)
                {
                    metatagControl.TextExpires = _logic.ProjectData.MetaSettings.SecondsExpires.ToString();
                }
                else
                {
                    metatagControl.TextExpires = "";
                }
            }
            // Time of the expiry follows the same MinValue rule as the other pickers.
            if (_logic.ProjectData.MetaSettings.IsTimeExpires && _logic.ProjectData.MetaSettings.TimeExpires != DateTime.MinValue)
            {
                metatagControl.TimePickerExpires = _logic.ProjectData.MetaSettings.TimeExpires;
            }
            else
            {
                metatagControl.TimePickerExpires = DateTime.Now;
            }

            // The combo index is the numeric value of the CacheControls enum, and OK casts it
            // back, so the enum order must match the combo items.
            metatagControl.CmbCacheControl = (int)_logic.ProjectData.MetaSettings.CacheControl;
            metatagControl.ChkPragmaNoCache = _logic.ProjectData.MetaSettings.IsPragmaCacheControl;

            #region Seite
            // Margins are stored at ten times the value shown, and OK multiplies by 10 again.
            // Example: a stored BorderBottom of 155 shows as 15.5 and is saved back as 155.
            this.pdfSettings.NumericBottom.Value = (decimal)(_logic.ProjectData.HTMLDocument.BorderBottom / 10);
            this.pdfSettings.NumericTop.Value = (decimal)(_logic.ProjectData.HTMLDocument.BorderTop / 10);
            this.pdfSettings.NumericLeft.Value = (decimal)(_logic.ProjectData.HTMLDocument.BorderLeft / 10);
            this.pdfSettings.NumericRight.Value = (decimal)(_logic.ProjectData.HTMLDocument.BorderRight / 10);
            this.pdfSettings.DocInfo = _logic.ProjectData.HTMLDocument.DocInfos;
            this.pdfSettings.Footer = _logic.ProjectData.HTMLDocument.Footer;
            this.pdfSettings.Header = _logic.ProjectData.HTMLDocument.Header;
            this.pdfSettings.LeftBorderOptions = _logic.ProjectData.HTMLDocument.LeftBorderOptions;
            #endregion

            // "de" selects index 0 and "en" index 1; any other language code leaves no selection,
            // and OK then leaves AppSettings.Lang unchanged because neither index matches.
            if (InformationManagerLogic.AppSettings.Lang == "de")
            {
                cmbLang.SelectedIndex = 0;
            }
            if(InformationManagerLogic.AppSettings.Lang == "en")
            {
                cmbLang.SelectedIndex = 1;
            }

            // -- CHM Settings --
            chmSettings.Data = InformationManagerLogic.ProjectLogic.Instance.ProjectData.ChmExportData;
            // Copies the CHM export data into the embedded CHM settings control;
            // chmSettings.FormToModel in buttonOK_Click is its counterpart.
            chmSettings.ModelToForm();


            // The list is filled before the watcher's path is set, and later refreshes come from
            // the watcher events wired in the designer, which call updateFile for created, deleted
            // and renamed files.
            UpdateTemplateFileList();
            this.fileSystemWatcher.Path = InformationManagerLogic.TemplateFileController.GetFileFolder();
            this.fileSystemWatcher.EnableRaisingEvents = true;

            // Drag and drop is wired here because only listViewTemplateFiles.AllowDrop is set in
            // the designer; these two handlers decide which drops are accepted and what is done
            // with them.
            this.listViewTemplateFiles.DragEnter += ListViewTemplateFiles_DragEnter;
            this.listViewTemplateFiles.DragDrop += ListViewTemplateFiles_DragDrop; 
    

        }



        // ********************************************************************
        private void ListViewTemplateFiles_DragDrop(object sender, DragEventArgs e)
        {
            // Only a file drop carries a string array of paths; for any other format, or an empty
            // array, the handler returns without action.
            string[] files = null;

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                files = (string[])e.Data.GetData(DataFormats.FileDrop);
            }
            if ((files == null) || (files.Length == 0))
            {
                return;
            }

            // Each dropped path is handed to the controller on its own; this handler does not
            // rebuild the list, which is left to the watcher events and the refresh button.
            foreach(var file in files)
            {
                InformationManagerLogic.TemplateFileController.AddFile(file);
            }

        }

        // ********************************************************************
        private void ListViewTemplateFiles_DragEnter(object sender, DragEventArgs e)
        {
            // Shows the copy cursor only for file drops, so other dragged data is refused before
            // DragDrop is raised.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        // ******************************************************************
        private void UpdateTemplates()
        {
            // Overwrites whatever is in both editors with the model's text, so any unsaved edits
            // in them are lost when this is called.
            this.templateText.htmlEditor.AvalonEditor.Text = _logic.ProjectData.Design.Template;
            this.templateCSS.htmlEditor.AvalonEditor.Text = _logic.ProjectData.Design.CSS;
        }

        // ******************************************************************
        private void buttonLoadDefault_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first, because accepting the design dialog replaces the
            // template shown in the editors.
            if (MessageBox.Show(InformationManagerWin.AppResources.GlobalSettingsDialog_NewTemplateMsg,
                InformationManagerWin.AppResources.GlobalSettingsDialog_NewTemplateTitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == 
                System.Windows.Forms.DialogResult.Yes)
            {
                DesignDialog designDialog = new DesignDialog(false);
                Point position = new Point();
                // Centres the design dialog over this form with integer halves. Example: form at X
                // 100 and 800 wide, dialog 400 wide gives 100 + 400 - 200 = 300.
                position.X = this.Location.X + (this.Width / 2) - (designDialog.Width / 2);
                position.Y = this.Location.Y + (this.Height / 2) - (designDialog.Height / 2);
                designDialog.Location = position;

                // On OK the editors are reloaded from ProjectData.Design, so they show the
                // template the design dialog left in the model; on cancel they keep their current
                // text.
                if (designDialog.ShowDialog() == DialogResult.OK)
                {
                    this.UpdateTemplates();
                }
            }
        }

        // ******************************************************************
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Export
            _logic.ProjectData.GeneralSettings.UrlProject = this.textBoxSettingsURL.Text;
            // The OK button has DialogResult.OK, so the form closes after this handler; Cancel has
            // no handler, and nothing here is copied to the model then.
            _logic.ProjectData.GeneralSettings.AutoExport = this.checkBoxAutoExport.Checked;
            _logic.ProjectData.GeneralSettings.OptimizeFileNames = this.checkBoxOptimizeFileNames.Checked;
            _logic.ProjectData.GeneralSettings.Sitemap = this.chkSitemap.Checked;
            _logic.ProjectData.GeneralSettings.ImageSitemap = this.chkSitemapImages.Checked;
            _logic.ProjectData.GeneralSettings.WebPImage = this.chkWebPImages.Checked;

            _logic.ProjectData.GeneralSettings.AddHtmlSearch = this.checkBoxGenerateSearchHtml.Checked;

            // -- TEMPLATE --
            _logic.ProjectData.Design.Template = this.templateText.htmlEditor.AvalonEditor.Text;
            _logic.ProjectData.Design.CSS = this.templateCSS.htmlEditor.AvalonEditor.Text;
            // Index 1 stores CKEditor; index 0 and anything else, including no selection, store
            // AvalonEdit.
            switch (cboStandardEditorType.SelectedIndex)
            {
                case 0:
                    {
                        _logic.ProjectData.StandardEditorType = InformationManagerLogic.Model.NodeSettings.EditorType.AvalonEdit;
                        break;
                    }
                case 1:
                    {
                        _logic.ProjectData.StandardEditorType = InformationManagerLogic.Model.NodeSettings.EditorType.CKEditor;
                        break;
                    }
                default:
                    {
                        _logic.ProjectData.StandardEditorType = InformationManagerLogic.Model.NodeSettings.EditorType.AvalonEdit;
                        break;
                    }
            }
            _logic.ProjectData.GeneralSettings.AutoSave = checkAutosave.Checked;

            // -- FTP --
            _logic.ProjectData.FTPSettings.Servername = this.usrCntrFTPSet.TextboxServername.Text;
            _logic.ProjectData.FTPSettings.Username = this.usrCntrFTPSet.TextboxUsername.Text;
            // The password is copied from the text box as typed, together with the flag for hiding
            // it.
            _logic.ProjectData.FTPSettings.Password = this.usrCntrFTPSet.TextboxPasswort.Text;
            _logic.ProjectData.FTPSettings.HidePasswort = this.usrCntrFTPSet.CheckboxPassword.Checked;
            _logic.ProjectData.FTPSettings.AutoDelete = this.chkFTPAutoDelete.Checked;
            _logic.ProjectData.FTPSettings.OpenWebsite = this.chkFTPOpenWebsite.Checked;
            _logic.ProjectData.FTPSettings.SSLTLSEncryption = this.usrCntrFTPSet.CheckboxEncryption.Checked;
            // Convert.ToUInt32 on the selected item turns a null selection into 0 threads; a
            // non-numeric item would throw.
            _logic.ProjectData.FTPSettings.NumThreads = Convert.ToUInt32(this.usrCntrFTPSet.ComboboxNumThreads.SelectedItem);
            _logic.ProjectData.FTPSettings.SFTP = this.usrCntrFTPSet.CheckboxSFTP.Checked;
            _logic.ProjectData.FTPSettings.Synchronize = this.chkSynchronize.Checked;
            _logic.ProjectData.FTPSettings.Directories = this.usrCntrFTPSet.TextboxDirectory.Text;

            // -- Platzhalter --
            this.placeholderComponent.DlgToModel();

            // -- Metatag --
            _logic.ProjectData.MetaSettings.Title = metatagControl.TextTitle;
            _logic.ProjectData.MetaSettings.Author = metatagControl.TextAuthor;
            _logic.ProjectData.MetaSettings.Description = metatagControl.TextDescription;
            _logic.ProjectData.MetaSettings.Keywords = metatagControl.TextKeywords;

            _logic.ProjectData.MetaSettings.RobotsNoIndex = metatagControl.ChkNoIndex;
            _logic.ProjectData.MetaSettings.RobotsNoFollow = metatagControl.ChkNoFollow;

           // Each flag is stored together with its value, and an unchecked option stores
           // DateTime.MinValue, which the constructor treats as "not set".
           _logic.ProjectData.MetaSettings.IsDate = metatagControl.ChkDate;
            if (metatagControl.ChkDate == true)
            {
                _logic.ProjectData.MetaSettings.Date = metatagControl.DatePicker;
            }
            else
            {
                _logic.ProjectData.MetaSettings.Date = DateTime.MinValue;
            }

            _logic.ProjectData.MetaSettings.IsTime = metatagControl.ChkTime;
            if (metatagControl.ChkTime == true)
            {
                _logic.ProjectData.MetaSettings.Time = metatagControl.TimePicker;
            }
            else
            {
                _logic.ProjectData.MetaSettings.Time = DateTime.MinValue;
            }

            _logic.ProjectData.MetaSettings.IsTelephone = metatagControl.ChkTelephone;
            // Only the Yes radio button is stored; the No button is rebuilt as its opposite when
            // the dialog opens.
            _logic.ProjectData.MetaSettings.RecognizeTelephone = metatagControl.RadioTelephoneYes;

            _logic.ProjectData.MetaSettings.IsDateExpires = metatagControl.ChkDateExpires;
            _logic.ProjectData.MetaSettings.IsTimeExpires = metatagControl.ChkTimeExpires;

            // A checked expiry date wins over the seconds field: its seconds are reset to -1, the
            // "none" marker.
            if (metatagControl.ChkDateExpires == true)
            {
                _logic.ProjectData.MetaSettings.DateExpires = metatagControl.DatePickerExpires;
                _logic.ProjectData.MetaSettings.SecondsExpires = -1;
            }
            else
            {
                _logic.ProjectData.MetaSettings.DateExpires = DateTime.MinValue;
                // A blank or whitespace-only field stores -1, the same "no seconds" marker the
                // constructor reads back. Text that is no plain integer stores -1 as well.
                if(metatagControl.TextExpires.Trim() == "")
                {
                    _logic.ProjectData.MetaSettings.SecondsExpires = -1;
                }
                else
                {
                    _logic.ProjectData.MetaSettings.SecondsExpires = Int32.TryParse(metatagControl.TextExpires, out int seconds) ? seconds : -1;
                }
            }
            // Casts the combo index straight to the enum, the inverse of the cast in the
            // constructor.
            _logic.ProjectData.MetaSettings.CacheControl = (InformationManagerLogic.Model.Consts.CacheControls)metatagControl.CmbCacheControl;

            if (metatagControl.ChkTimeExpires == true)
            {
                _logic.ProjectData.MetaSettings.TimeExpires = metatagControl.TimePickerExpires;
            }
            else
            {
                _logic.ProjectData.MetaSettings.TimeExpires = DateTime.MinValue;
            }
            _logic.ProjectData.MetaSettings.IsPragmaCacheControl = metatagControl.ChkPragmaNoCache;

            #region PDF Export

            // Multiplies the shown margin by 10 to get the stored value, the inverse of the
            // division in the constructor.
            _logic.ProjectData.HTMLDocument.BorderBottom = (double)(this.pdfSettings.NumericBottom.Value * 10);
            _logic.ProjectData.HTMLDocument.BorderTop = (double)(this.pdfSettings.NumericTop.Value * 10);
            _logic.ProjectData.HTMLDocument.BorderLeft = (double)(this.pdfSettings.NumericLeft.Value * 10);
            _logic.ProjectData.HTMLDocument.BorderRight = (double)(this.pdfSettings.NumericRight.Value * 10);
            _logic.ProjectData.HTMLDocument.DocInfos = this.pdfSettings.DocInfo;
            _logic.ProjectData.HTMLDocument.Footer = this.pdfSettings.Footer;
            _logic.ProjectData.HTMLDocument.Header = this.pdfSettings.Header;
            _logic.ProjectData.HTMLDocument.LeftBorderOptions = this.pdfSettings.LeftBorderOptions;
            #endregion

            // No branch runs when the language combo has no selection, so an unknown code read at
            // start-up survives.
            if(cmbLang.SelectedIndex == 0)
            {
                InformationManagerLogic.AppSettings.Lang = "de";
            }
            if (cmbLang.SelectedIndex == 1)
            {
                InformationManagerLogic.AppSettings.Lang = "en";
            }

            chmSettings.FormToModel();

            // Language and AutoUpdate are written just before AppSettings.Save. That also means
            // values shown in this dialog overwrite a reset done earlier with
            // buttonResetAppSettings.
            InformationManagerLogic.AppSettings.AutoUpdate = this.chkUpdate.Checked;
            InformationManagerLogic.AppSettings.Save();
        }

        // ********************************************************************
        private void toolbuttonMakro_Click(object sender, EventArgs e)
        {
            // Eintrag einfügen
            InformationManagerWin.EditorDialogs.MacroDialog macroDlg = new EditorDialogs.MacroDialog(InformationManagerWin.EditorDialogs.MacroDialog.MODE.GLOBAL);
            // The chosen macro's tag goes into the HTML template editor, never into the CSS
            // editor.
            if(macroDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                templateText.InsertText(macroDlg.SelectedMacro.GetTag());
            }
        }

        // ******************************************************************
        private void textBoxFTPUploadSetpoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets only digits and control keys such as Backspace through; every other key is
            // marked handled and so never reaches the text box.
            if (!(char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        // ******************************************************************
        private void tabPageFTP_Enter(object sender, EventArgs e)
        {
            // Wenn URL nicht gültig, ist die Option "Webseite öffenen" nicht verfügbar
            this.handleOpenWebsiteCheckBox();
        }

        // ******************************************************************
        private void handleOpenWebsiteCheckBox()
        {
            // The URL is typed on the first tab, so this is run again on entering the FTP tab to
            // match the option to the current URL.
            if (this.textBoxSettingsURL.IsUrlValid)
            {
                // The saved choice is restored only when the box was forced off for an invalid URL;
                // while it stays enabled the user's choice is kept. With an invalid URL the box is
                // forced off and disabled, so pressing OK stores false.
                if (!this.chkFTPOpenWebsite.Enabled)
                    this.chkFTPOpenWebsite.Checked = _logic.ProjectData.FTPSettings.OpenWebsite;
                this.chkFTPOpenWebsite.Enabled = true;
            }
            else
            {
                this.chkFTPOpenWebsite.Checked = false;
                this.chkFTPOpenWebsite.Enabled = false;
            }

        }

        // ******************************************************************
        private void tabControlTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The macro and global-file buttons insert into the HTML template, so they are shown
            // on the HTML tab (index 0) and hidden on the CSS (1) and file (2) tabs.
            switch (this.tabControlTemplate.SelectedIndex)
            {
                case 0:
                    {
                        this.toolbuttonMakro.Visible = true;
                        this.buttonInsertGlobalFile.Visible = true;
                        break;
                    }
                case 1:
                case 2:
                    {
                        this.toolbuttonMakro.Visible = false;
                        this.buttonInsertGlobalFile.Visible = false;
                        break;
                    }

            }
        }

        // ******************************************************************
        private void buttonResetAppSettings_Click(object sender, EventArgs e)
        {
            // Takes effect at once and is not undone by Cancel, while the controls in this dialog
            // keep showing the values loaded before the reset.
            InformationManagerLogic.AppSettings.ResetDefaults();
            MessageBox.Show(
                InformationManagerWin.AppResources.GlobalSettingsDialog_SettingsResetMsg,
                InformationManagerWin.AppResources.GlobalSettingsDialog_SettingsResetTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        // ******************************************************************
        private void checkBoxAutoExport_CheckedChanged(object sender, EventArgs e)
        {

        }

        // ******************************************************************
        private void btnOpenExplorer_Click(object sender, EventArgs e)
        {
            InformationManagerLogic.TemplateFileController.OpenExplorer();
        }

        // ******************************************************************
        private void btnRefreshFiles_Click(object sender, EventArgs e)
        {
            UpdateTemplateFileList();
        }

        // ******************************************************************
        /// <summary>
        /// Lädt die Liste der Dateien im Arbeitsverzeichnis neu.
        /// </summary>
        private void UpdateTemplateFileList()
        {

            // Clears the item list and the image list together so that each image index stays in
            // line with the icons added in this pass.
            var files = InformationManagerLogic.TemplateFileController.GetAllFiles();

            this.listViewTemplateFiles.Items.Clear();
            this.imageListFiles.Images.Clear();

            foreach (var file in files)
            {
                var item = this.listViewTemplateFiles.Items.Add(file);
                // Dateiicon holen
                var icon = InformationManagerLogic.TemplateFileController.GetIcon(file);
                if (icon != null)
                {
                    this.imageListFiles.Images.Add(icon);
                    // An item's image index is the position of its own icon. Example: with files
                    // a, b and c, where only b has no icon, a gets 0, c gets 1 and b gets none.
                    item.ImageIndex = this.imageListFiles.Images.Count - 1;
                }
            }

        }

        // ******************************************************************
        private void btnAddFile_Click(Object sender, EventArgs e)
        {
            // Multiselect is enabled in the designer, so all chosen files are handed to the
            // controller one by one.
            if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                foreach (var file in this.openFileDialog.FileNames)
                {
                    InformationManagerLogic.TemplateFileController.AddFile(file);
                }
            }
        }

        // ******************************************************************
        private void btnDeleteFile_Click(Object sender, EventArgs e)
        {
            // With no selection only a warning is shown; nothing is deleted without a selected
            // item and a Yes answer.
            if (this.listViewTemplateFiles.SelectedItems.Count == 0)
            {
                MessageBox.Show(
                    AppResources.GlobalSettingsDialog_NoFileSelected,
                    InformationManagerWin.AppResources.MainForm_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show(
                AppResources.MainForm_DeleteFiles,
                AppResources.Question,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                System.Windows.Forms.DialogResult.Yes)
            {
                foreach (var item in this.listViewTemplateFiles.SelectedItems)
                {
                    // The item text is the name returned by GetAllFiles, so it is passed straight
                    // back to RemoveFile.
                    InformationManagerLogic.TemplateFileController.RemoveFile(((ListViewItem)item).Text);
                }
            }
        }

        // ******************************************************************
        private void updateFile(object sender, FileSystemEventArgs e)
        {
            // The watcher's SynchronizingObject is this form, so its events run on the UI thread
            // and the list can be rebuilt here directly.
            this.UpdateTemplateFileList();
        }

        // ******************************************************************
        private void updateFile(object sender, RenamedEventArgs e)
        {
            // Overload for renames, which deliver RenamedEventArgs; it rebuilds the list in the
            // same way.
            this.UpdateTemplateFileList();
        }

        // ******************************************************************
        private void btnAddGlobalFile_Click(Object sender, EventArgs e)
        {
            // Refuses to open the insert dialog when the controller has no files, since there
            // would be nothing to link.
            if (InformationManagerLogic.TemplateFileController.GetAllFiles().Count == 0)
            {
                MessageBox.Show(AppResources.GlobalSettingsDialog_NoProjectFiles, 
                    AppResources.MainForm_Error, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Stop);
                return;
            }

            InformationManagerWin.EditorDialogs.InsertGlobalFile dlg = new InformationManagerWin.EditorDialogs.InsertGlobalFile();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                String link = dlg.HTML;
                // The HTML built by the insert dialog goes into the HTML template editor at the
                // cursor position used by InsertText.
                this.templateText.InsertText(link);
            }
        }

        // ****************************************************************************
        private void chkSitemap_CheckedChanged(object sender, EventArgs e)
        {
           // Image sitemaps need a sitemap, so the image option stays usable only while the
           // sitemap box is both checked and enabled; otherwise it is disabled and cleared.
           if(this.chkSitemap.Checked == true && this.chkSitemap.Enabled == true)
           {
                this.chkSitemapImages.Enabled = true;
           }
           else
           {
                this.chkSitemapImages.Enabled = false;
                this.chkSitemapImages.Checked = false;
           }
        }

        // ****************************************************************************
        private void textBoxSettingsURL_URLTextChanged(object sender, EventArgs e)
        {
            // A valid URL enables the sitemap option. The image option is enabled only when the
            // stored project setting, not the current checkbox, has sitemaps switched on; an
            // invalid URL disables both.
            if (textBoxSettingsURL.IsUrlValid)
            {
                this.chkSitemap.Enabled = true;
                if (this._logic.ProjectData.GeneralSettings.Sitemap == true)
                {
                    this.chkSitemapImages.Enabled = true;
                }
            }
            else
            {
                this.chkSitemap.Enabled = false;
                this.chkSitemapImages.Enabled = false;
            }
        }

        // ****************************************************************************
        private void btnFTPSettings_Click(object sender, EventArgs e)
        {
            // The chosen connection profile only fills the user control; the project's FTP
            // settings change only when OK is pressed.
            FTP.UI.frmConnectionSettings dlg = new FTP.UI.frmConnectionSettings();
            dlg.Icon = this.Icon;
            if(dlg.ShowDialog() == DialogResult.OK)
            {
                var setting = dlg.SelectedFTPSetting;
                this.usrCntrFTPSet.updateControl(setting);
            }
        }

        // ****************************************************************************
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Tests the values currently in the user control, which may not yet be saved to the
            // project.
            this.usrCntrFTPSet.TestConnection();
        }

        private void chkSynchronize_CheckedChanged(object sender, EventArgs e)
        {
            // Auto-delete depends on synchronization, so its checkbox and label follow the
            // synchronize box; the checked state of auto-delete is kept and still saved on OK.
            this.chkFTPAutoDelete.Enabled = this.chkSynchronize.Checked;
            this.lblAutoDelete.Enabled = this.chkSynchronize.Checked;
        }
    }


}
