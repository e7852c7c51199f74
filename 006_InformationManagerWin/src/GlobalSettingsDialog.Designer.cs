namespace InformationManagerWin
{
    partial class GlobalSettingsDialog
    {
        private System.ComponentModel.IContainer components = null;

        // ********************************************************************
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalSettingsDialog));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.checkBoxGenerateSearchHtml = new System.Windows.Forms.CheckBox();
            this.chkWebPImages = new System.Windows.Forms.CheckBox();
            this.checkAutosave = new System.Windows.Forms.CheckBox();
            this.cboStandardEditorType = new System.Windows.Forms.ComboBox();
            this.labelStandardEditor = new System.Windows.Forms.Label();
            this.chkUpdate = new System.Windows.Forms.CheckBox();
            this.chkSitemapImages = new System.Windows.Forms.CheckBox();
            this.chkSitemap = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelLang = new System.Windows.Forms.Label();
            this.cmbLang = new System.Windows.Forms.ComboBox();
            this.checkBoxOptimizeFileNames = new System.Windows.Forms.CheckBox();
            this.labelResetAppSettings = new System.Windows.Forms.Label();
            this.buttonResetAppSettings = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBoxAutoExport = new System.Windows.Forms.CheckBox();
            this.lblSettingsURL = new System.Windows.Forms.Label();
            this.textBoxSettingsURL = new LanleBex.Web.UrlTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabControlTemplate = new System.Windows.Forms.TabControl();
            this.tabPageHtml = new System.Windows.Forms.TabPage();
            this.templateText = new InformationManagerWin.controls.HtmlEditorControl();
            this.tabPageCSS = new System.Windows.Forms.TabPage();
            this.templateCSS = new InformationManagerWin.controls.HtmlEditorControl();
            this.tabPageFiles = new System.Windows.Forms.TabPage();
            this.listViewTemplateFiles = new System.Windows.Forms.ListView();
            this.contextMenuFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenExplorer = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListFiles = new System.Windows.Forms.ImageList(this.components);
            this.toolStripFiles = new System.Windows.Forms.ToolStrip();
            this.btnAddFile = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteFile = new System.Windows.Forms.ToolStripButton();
            this.btnOpenExplorer = new System.Windows.Forms.ToolStripButton();
            this.btnRefreshFiles = new System.Windows.Forms.ToolStripButton();
            this.toolStripTemplate = new System.Windows.Forms.ToolStrip();
            this.toolButtonResetTemplate = new System.Windows.Forms.ToolStripButton();
            this.toolbuttonMakro = new System.Windows.Forms.ToolStripButton();
            this.buttonInsertGlobalFile = new System.Windows.Forms.ToolStripButton();
            this.tabPageCHMSettings = new System.Windows.Forms.TabPage();
            this.chmSettings = new InformationManagerWin.CHM.CHMSettings();
            this.tabPageFTP = new System.Windows.Forms.TabPage();
            this.lblSynchronize = new System.Windows.Forms.Label();
            this.chkSynchronize = new System.Windows.Forms.CheckBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.usrCntrFTPSet = new FTP.Controls.UsrCntrFTPSettings();
            this.btnFTPSettings = new System.Windows.Forms.Button();
            this.lblOpenWebsite = new System.Windows.Forms.Label();
            this.chkFTPOpenWebsite = new System.Windows.Forms.CheckBox();
            this.lblAutoDelete = new System.Windows.Forms.Label();
            this.chkFTPAutoDelete = new System.Windows.Forms.CheckBox();
            this.tabPagePlaceholder = new System.Windows.Forms.TabPage();
            this.placeholderComponent = new InformationManagerWin.controls.PlaceholderComponent();
            this.tabMetatags = new System.Windows.Forms.TabPage();
            this.metatagControl = new InformationManagerWin.controls.MetatagControl();
            this.tabPDFExport = new System.Windows.Forms.TabPage();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.fileSystemWatcher = new System.IO.FileSystemWatcher();
            this.htmlEditorControl1 = new InformationManagerWin.controls.HtmlEditorControl();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabControlTemplate.SuspendLayout();
            this.tabPageHtml.SuspendLayout();
            this.tabPageCSS.SuspendLayout();
            this.tabPageFiles.SuspendLayout();
            this.contextMenuFile.SuspendLayout();
            this.toolStripFiles.SuspendLayout();
            this.toolStripTemplate.SuspendLayout();
            this.tabPageCHMSettings.SuspendLayout();
            this.tabPageFTP.SuspendLayout();
            this.tabPagePlaceholder.SuspendLayout();
            this.tabMetatags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPageCHMSettings);
            this.tabControl1.Controls.Add(this.tabPageFTP);
            this.tabControl1.Controls.Add(this.tabPagePlaceholder);
            this.tabControl1.Controls.Add(this.tabMetatags);
            this.tabControl1.Controls.Add(this.tabPDFExport);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.checkBoxGenerateSearchHtml);
            this.tabPage1.Controls.Add(this.chkWebPImages);
            this.tabPage1.Controls.Add(this.checkAutosave);
            this.tabPage1.Controls.Add(this.cboStandardEditorType);
            this.tabPage1.Controls.Add(this.labelStandardEditor);
            this.tabPage1.Controls.Add(this.chkUpdate);
            this.tabPage1.Controls.Add(this.chkSitemapImages);
            this.tabPage1.Controls.Add(this.chkSitemap);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.labelLang);
            this.tabPage1.Controls.Add(this.cmbLang);
            this.tabPage1.Controls.Add(this.checkBoxOptimizeFileNames);
            this.tabPage1.Controls.Add(this.labelResetAppSettings);
            this.tabPage1.Controls.Add(this.buttonResetAppSettings);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.checkBoxAutoExport);
            this.tabPage1.Controls.Add(this.lblSettingsURL);
            this.tabPage1.Controls.Add(this.textBoxSettingsURL);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // checkBoxGenerateSearchHtml
            // 
            resources.ApplyResources(this.checkBoxGenerateSearchHtml, "checkBoxGenerateSearchHtml");
            this.checkBoxGenerateSearchHtml.Name = "checkBoxGenerateSearchHtml";
            this.checkBoxGenerateSearchHtml.UseVisualStyleBackColor = true;
            // 
            // chkWebPImages
            // 
            resources.ApplyResources(this.chkWebPImages, "chkWebPImages");
            this.chkWebPImages.Name = "chkWebPImages";
            this.chkWebPImages.UseVisualStyleBackColor = true;
            // 
            // checkAutosave
            // 
            resources.ApplyResources(this.checkAutosave, "checkAutosave");
            this.checkAutosave.Name = "checkAutosave";
            this.checkAutosave.UseVisualStyleBackColor = true;
            // 
            // cboStandardEditorType
            // 
            resources.ApplyResources(this.cboStandardEditorType, "cboStandardEditorType");
            this.cboStandardEditorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStandardEditorType.FormattingEnabled = true;
            this.cboStandardEditorType.Items.AddRange(new object[] {
            resources.GetString("cboStandardEditorType.Items"),
            resources.GetString("cboStandardEditorType.Items1")});
            this.cboStandardEditorType.Name = "cboStandardEditorType";
            // 
            // labelStandardEditor
            // 
            resources.ApplyResources(this.labelStandardEditor, "labelStandardEditor");
            this.labelStandardEditor.Name = "labelStandardEditor";
            // 
            // chkUpdate
            // 
            resources.ApplyResources(this.chkUpdate, "chkUpdate");
            this.chkUpdate.Name = "chkUpdate";
            this.chkUpdate.UseVisualStyleBackColor = true;
            // 
            // chkSitemapImages
            // 
            resources.ApplyResources(this.chkSitemapImages, "chkSitemapImages");
            this.chkSitemapImages.Name = "chkSitemapImages";
            this.chkSitemapImages.UseVisualStyleBackColor = true;
            // 
            // chkSitemap
            // 
            resources.ApplyResources(this.chkSitemap, "chkSitemap");
            this.chkSitemap.Name = "chkSitemap";
            this.chkSitemap.UseVisualStyleBackColor = true;
            this.chkSitemap.CheckedChanged += new System.EventHandler(this.chkSitemap_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelLang
            // 
            resources.ApplyResources(this.labelLang, "labelLang");
            this.labelLang.Name = "labelLang";
            // 
            // cmbLang
            // 
            resources.ApplyResources(this.cmbLang, "cmbLang");
            this.cmbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLang.FormattingEnabled = true;
            this.cmbLang.Items.AddRange(new object[] {
            resources.GetString("cmbLang.Items"),
            resources.GetString("cmbLang.Items1")});
            this.cmbLang.Name = "cmbLang";
            // 
            // checkBoxOptimizeFileNames
            // 
            resources.ApplyResources(this.checkBoxOptimizeFileNames, "checkBoxOptimizeFileNames");
            this.checkBoxOptimizeFileNames.Name = "checkBoxOptimizeFileNames";
            this.checkBoxOptimizeFileNames.UseVisualStyleBackColor = true;
            // 
            // labelResetAppSettings
            // 
            resources.ApplyResources(this.labelResetAppSettings, "labelResetAppSettings");
            this.labelResetAppSettings.Name = "labelResetAppSettings";
            // 
            // buttonResetAppSettings
            // 
            resources.ApplyResources(this.buttonResetAppSettings, "buttonResetAppSettings");
            this.buttonResetAppSettings.Name = "buttonResetAppSettings";
            this.buttonResetAppSettings.UseVisualStyleBackColor = true;
            this.buttonResetAppSettings.Click += new System.EventHandler(this.buttonResetAppSettings_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // checkBoxAutoExport
            // 
            resources.ApplyResources(this.checkBoxAutoExport, "checkBoxAutoExport");
            this.checkBoxAutoExport.Name = "checkBoxAutoExport";
            this.checkBoxAutoExport.UseVisualStyleBackColor = true;
            this.checkBoxAutoExport.CheckedChanged += new System.EventHandler(this.checkBoxAutoExport_CheckedChanged);
            // 
            // lblSettingsURL
            // 
            resources.ApplyResources(this.lblSettingsURL, "lblSettingsURL");
            this.lblSettingsURL.Name = "lblSettingsURL";
            // 
            // textBoxSettingsURL
            // 
            resources.ApplyResources(this.textBoxSettingsURL, "textBoxSettingsURL");
            this.textBoxSettingsURL.MaxLength = 32767;
            this.textBoxSettingsURL.Name = "textBoxSettingsURL";
            this.textBoxSettingsURL.URLTextChanged += new System.EventHandler(this.textBoxSettingsURL_URLTextChanged);
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.tabControlTemplate);
            this.tabPage2.Controls.Add(this.toolStripTemplate);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabControlTemplate
            // 
            resources.ApplyResources(this.tabControlTemplate, "tabControlTemplate");
            this.tabControlTemplate.Controls.Add(this.tabPageHtml);
            this.tabControlTemplate.Controls.Add(this.tabPageCSS);
            this.tabControlTemplate.Controls.Add(this.tabPageFiles);
            this.tabControlTemplate.Name = "tabControlTemplate";
            this.tabControlTemplate.SelectedIndex = 0;
            this.tabControlTemplate.SelectedIndexChanged += new System.EventHandler(this.tabControlTemplate_SelectedIndexChanged);
            // 
            // tabPageHtml
            // 
            resources.ApplyResources(this.tabPageHtml, "tabPageHtml");
            this.tabPageHtml.Controls.Add(this.templateText);
            this.tabPageHtml.Name = "tabPageHtml";
            this.tabPageHtml.UseVisualStyleBackColor = true;
            // 
            // templateText
            // 
            resources.ApplyResources(this.templateText, "templateText");
            this.templateText.Logic = null;
            this.templateText.Name = "templateText";
            // 
            // tabPageCSS
            // 
            resources.ApplyResources(this.tabPageCSS, "tabPageCSS");
            this.tabPageCSS.Controls.Add(this.templateCSS);
            this.tabPageCSS.Name = "tabPageCSS";
            this.tabPageCSS.UseVisualStyleBackColor = true;
            // 
            // templateCSS
            // 
            resources.ApplyResources(this.templateCSS, "templateCSS");
            this.templateCSS.Logic = null;
            this.templateCSS.Name = "templateCSS";
            // 
            // tabPageFiles
            // 
            resources.ApplyResources(this.tabPageFiles, "tabPageFiles");
            this.tabPageFiles.Controls.Add(this.listViewTemplateFiles);
            this.tabPageFiles.Controls.Add(this.toolStripFiles);
            this.tabPageFiles.Name = "tabPageFiles";
            this.tabPageFiles.UseVisualStyleBackColor = true;
            // 
            // listViewTemplateFiles
            // 
            resources.ApplyResources(this.listViewTemplateFiles, "listViewTemplateFiles");
            this.listViewTemplateFiles.AllowDrop = true;
            this.listViewTemplateFiles.ContextMenuStrip = this.contextMenuFile;
            this.listViewTemplateFiles.HideSelection = false;
            this.listViewTemplateFiles.LargeImageList = this.imageListFiles;
            this.listViewTemplateFiles.Name = "listViewTemplateFiles";
            this.listViewTemplateFiles.UseCompatibleStateImageBehavior = false;
            // 
            // contextMenuFile
            // 
            resources.ApplyResources(this.contextMenuFile, "contextMenuFile");
            this.contextMenuFile.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddFile,
            this.mnuDeleteFile,
            this.mnuOpenExplorer});
            this.contextMenuFile.Name = "contextMenuFile";
            // 
            // mnuAddFile
            // 
            resources.ApplyResources(this.mnuAddFile, "mnuAddFile");
            this.mnuAddFile.Name = "mnuAddFile";
            this.mnuAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
            // 
            // mnuDeleteFile
            // 
            resources.ApplyResources(this.mnuDeleteFile, "mnuDeleteFile");
            this.mnuDeleteFile.Name = "mnuDeleteFile";
            this.mnuDeleteFile.Click += new System.EventHandler(this.btnDeleteFile_Click);
            // 
            // mnuOpenExplorer
            // 
            resources.ApplyResources(this.mnuOpenExplorer, "mnuOpenExplorer");
            this.mnuOpenExplorer.Name = "mnuOpenExplorer";
            this.mnuOpenExplorer.Click += new System.EventHandler(this.btnOpenExplorer_Click);
            // 
            // imageListFiles
            // 
            this.imageListFiles.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageListFiles, "imageListFiles");
            this.imageListFiles.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolStripFiles
            // 
            resources.ApplyResources(this.toolStripFiles, "toolStripFiles");
            this.toolStripFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddFile,
            this.btnDeleteFile,
            this.btnOpenExplorer,
            this.btnRefreshFiles});
            this.toolStripFiles.Name = "toolStripFiles";
            // 
            // btnAddFile
            // 
            resources.ApplyResources(this.btnAddFile, "btnAddFile");
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
            // 
            // btnDeleteFile
            // 
            resources.ApplyResources(this.btnDeleteFile, "btnDeleteFile");
            this.btnDeleteFile.Name = "btnDeleteFile";
            this.btnDeleteFile.Click += new System.EventHandler(this.btnDeleteFile_Click);
            // 
            // btnOpenExplorer
            // 
            resources.ApplyResources(this.btnOpenExplorer, "btnOpenExplorer");
            this.btnOpenExplorer.Name = "btnOpenExplorer";
            this.btnOpenExplorer.Click += new System.EventHandler(this.btnOpenExplorer_Click);
            // 
            // btnRefreshFiles
            // 
            resources.ApplyResources(this.btnRefreshFiles, "btnRefreshFiles");
            this.btnRefreshFiles.Name = "btnRefreshFiles";
            this.btnRefreshFiles.Click += new System.EventHandler(this.btnRefreshFiles_Click);
            // 
            // toolStripTemplate
            // 
            resources.ApplyResources(this.toolStripTemplate, "toolStripTemplate");
            this.toolStripTemplate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolButtonResetTemplate,
            this.toolbuttonMakro,
            this.buttonInsertGlobalFile});
            this.toolStripTemplate.Name = "toolStripTemplate";
            // 
            // toolButtonResetTemplate
            // 
            resources.ApplyResources(this.toolButtonResetTemplate, "toolButtonResetTemplate");
            this.toolButtonResetTemplate.Name = "toolButtonResetTemplate";
            this.toolButtonResetTemplate.Click += new System.EventHandler(this.buttonLoadDefault_Click);
            // 
            // toolbuttonMakro
            // 
            resources.ApplyResources(this.toolbuttonMakro, "toolbuttonMakro");
            this.toolbuttonMakro.Name = "toolbuttonMakro";
            this.toolbuttonMakro.Click += new System.EventHandler(this.toolbuttonMakro_Click);
            // 
            // buttonInsertGlobalFile
            // 
            resources.ApplyResources(this.buttonInsertGlobalFile, "buttonInsertGlobalFile");
            this.buttonInsertGlobalFile.Name = "buttonInsertGlobalFile";
            this.buttonInsertGlobalFile.Click += new System.EventHandler(this.btnAddGlobalFile_Click);
            // 
            // tabPageCHMSettings
            // 
            resources.ApplyResources(this.tabPageCHMSettings, "tabPageCHMSettings");
            this.tabPageCHMSettings.Controls.Add(this.chmSettings);
            this.tabPageCHMSettings.Name = "tabPageCHMSettings";
            this.tabPageCHMSettings.UseVisualStyleBackColor = true;
            // 
            // chmSettings
            // 
            resources.ApplyResources(this.chmSettings, "chmSettings");
            this.chmSettings.Data = null;
            this.chmSettings.Name = "chmSettings";
            // 
            // tabPageFTP
            // 
            resources.ApplyResources(this.tabPageFTP, "tabPageFTP");
            this.tabPageFTP.Controls.Add(this.lblSynchronize);
            this.tabPageFTP.Controls.Add(this.chkSynchronize);
            this.tabPageFTP.Controls.Add(this.btnTest);
            this.tabPageFTP.Controls.Add(this.usrCntrFTPSet);
            this.tabPageFTP.Controls.Add(this.btnFTPSettings);
            this.tabPageFTP.Controls.Add(this.lblOpenWebsite);
            this.tabPageFTP.Controls.Add(this.chkFTPOpenWebsite);
            this.tabPageFTP.Controls.Add(this.lblAutoDelete);
            this.tabPageFTP.Controls.Add(this.chkFTPAutoDelete);
            this.tabPageFTP.Name = "tabPageFTP";
            this.tabPageFTP.UseVisualStyleBackColor = true;
            this.tabPageFTP.Enter += new System.EventHandler(this.tabPageFTP_Enter);
            // 
            // lblSynchronize
            // 
            resources.ApplyResources(this.lblSynchronize, "lblSynchronize");
            this.lblSynchronize.Name = "lblSynchronize";
            // 
            // chkSynchronize
            // 
            resources.ApplyResources(this.chkSynchronize, "chkSynchronize");
            this.chkSynchronize.Name = "chkSynchronize";
            this.chkSynchronize.UseVisualStyleBackColor = true;
            this.chkSynchronize.CheckedChanged += new System.EventHandler(this.chkSynchronize_CheckedChanged);
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.Name = "btnTest";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // usrCntrFTPSet
            // 
            resources.ApplyResources(this.usrCntrFTPSet, "usrCntrFTPSet");
            this.usrCntrFTPSet.Icon = null;
            this.usrCntrFTPSet.Name = "usrCntrFTPSet";
            // 
            // btnFTPSettings
            // 
            resources.ApplyResources(this.btnFTPSettings, "btnFTPSettings");
            this.btnFTPSettings.Name = "btnFTPSettings";
            this.btnFTPSettings.UseVisualStyleBackColor = true;
            this.btnFTPSettings.Click += new System.EventHandler(this.btnFTPSettings_Click);
            // 
            // lblOpenWebsite
            // 
            resources.ApplyResources(this.lblOpenWebsite, "lblOpenWebsite");
            this.lblOpenWebsite.Name = "lblOpenWebsite";
            // 
            // chkFTPOpenWebsite
            // 
            resources.ApplyResources(this.chkFTPOpenWebsite, "chkFTPOpenWebsite");
            this.chkFTPOpenWebsite.Name = "chkFTPOpenWebsite";
            this.chkFTPOpenWebsite.UseVisualStyleBackColor = true;
            // 
            // lblAutoDelete
            // 
            resources.ApplyResources(this.lblAutoDelete, "lblAutoDelete");
            this.lblAutoDelete.Name = "lblAutoDelete";
            // 
            // chkFTPAutoDelete
            // 
            resources.ApplyResources(this.chkFTPAutoDelete, "chkFTPAutoDelete");
            this.chkFTPAutoDelete.Name = "chkFTPAutoDelete";
            this.chkFTPAutoDelete.UseVisualStyleBackColor = true;
            // 
            // tabPagePlaceholder
            // 
            resources.ApplyResources(this.tabPagePlaceholder, "tabPagePlaceholder");
            this.tabPagePlaceholder.Controls.Add(this.placeholderComponent);
            this.tabPagePlaceholder.Name = "tabPagePlaceholder";
            this.tabPagePlaceholder.UseVisualStyleBackColor = true;
            // 
            // placeholderComponent
            // 
            resources.ApplyResources(this.placeholderComponent, "placeholderComponent");
            this.placeholderComponent.Name = "placeholderComponent";
            // 
            // tabMetatags
            // 
            resources.ApplyResources(this.tabMetatags, "tabMetatags");
            this.tabMetatags.Controls.Add(this.metatagControl);
            this.tabMetatags.Name = "tabMetatags";
            this.tabMetatags.UseVisualStyleBackColor = true;
            // 
            // metatagControl
            // 
            resources.ApplyResources(this.metatagControl, "metatagControl");
            this.metatagControl.ChkDate = false;
            this.metatagControl.ChkDateExpires = false;
            this.metatagControl.ChkNoFollow = false;
            this.metatagControl.ChkNoIndex = false;
            this.metatagControl.ChkPragmaNoCache = false;
            this.metatagControl.ChkTelephone = false;
            this.metatagControl.ChkTime = false;
            this.metatagControl.ChkTimeExpires = false;
            this.metatagControl.ChmDirectory = false;
            this.metatagControl.CmbCacheControl = 0;
            this.metatagControl.DatePicker = new System.DateTime(2016, 12, 27, 12, 0, 20, 745);
            this.metatagControl.DatePickerExpires = new System.DateTime(2016, 12, 27, 12, 0, 20, 693);
            this.metatagControl.HelpId = "";
            this.metatagControl.Name = "metatagControl";
            this.metatagControl.RadioTelephoneNo = false;
            this.metatagControl.RadioTelephoneYes = true;
            this.metatagControl.TextAuthor = "";
            this.metatagControl.TextDescription = "";
            this.metatagControl.TextExpires = "";
            this.metatagControl.TextKeywords = "";
            this.metatagControl.TextTitle = "";
            this.metatagControl.TimePicker = new System.DateTime(2016, 12, 27, 12, 0, 20, 739);
            this.metatagControl.TimePickerExpires = new System.DateTime(2016, 12, 27, 12, 0, 20, 711);
            // 
            // tabPDFExport
            // 
            resources.ApplyResources(this.tabPDFExport, "tabPDFExport");
            this.tabPDFExport.Name = "tabPDFExport";
            this.tabPDFExport.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.Multiselect = true;
            // 
            // fileSystemWatcher
            // 
            this.fileSystemWatcher.EnableRaisingEvents = true;
            this.fileSystemWatcher.SynchronizingObject = this;
            this.fileSystemWatcher.Created += new System.IO.FileSystemEventHandler(this.updateFile);
            this.fileSystemWatcher.Deleted += new System.IO.FileSystemEventHandler(this.updateFile);
            this.fileSystemWatcher.Renamed += new System.IO.RenamedEventHandler(this.updateFile);
            // 
            // htmlEditorControl1
            // 
            resources.ApplyResources(this.htmlEditorControl1, "htmlEditorControl1");
            this.htmlEditorControl1.Logic = null;
            this.htmlEditorControl1.Name = "htmlEditorControl1";
            // 
            // GlobalSettingsDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.tabControl1);
            this.Name = "GlobalSettingsDialog";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabControlTemplate.ResumeLayout(false);
            this.tabPageHtml.ResumeLayout(false);
            this.tabPageCSS.ResumeLayout(false);
            this.tabPageFiles.ResumeLayout(false);
            this.tabPageFiles.PerformLayout();
            this.contextMenuFile.ResumeLayout(false);
            this.toolStripFiles.ResumeLayout(false);
            this.toolStripFiles.PerformLayout();
            this.toolStripTemplate.ResumeLayout(false);
            this.toolStripTemplate.PerformLayout();
            this.tabPageCHMSettings.ResumeLayout(false);
            this.tabPageFTP.ResumeLayout(false);
            this.tabPageFTP.PerformLayout();
            this.tabPagePlaceholder.ResumeLayout(false);
            this.tabMetatags.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ToolStrip toolStripTemplate;
        private System.Windows.Forms.ToolStripButton toolButtonResetTemplate;
        private System.Windows.Forms.ToolStripButton toolbuttonMakro;
        private System.Windows.Forms.TabPage tabPageFTP;
        private LanleBex.Web.UrlTextBox textBoxSettingsURL;
        private System.Windows.Forms.Label lblSettingsURL;
        private System.Windows.Forms.Label lblAutoDelete;
        private System.Windows.Forms.CheckBox chkFTPAutoDelete;
        private System.Windows.Forms.Label lblOpenWebsite;
        private System.Windows.Forms.CheckBox chkFTPOpenWebsite;
        private System.Windows.Forms.TabControl tabControlTemplate;
        private System.Windows.Forms.TabPage tabPageHtml;
        private System.Windows.Forms.TabPage tabPageCSS;
        private InformationManagerWin.controls.HtmlEditorControl htmlEditorControl1;
        private InformationManagerWin.controls.HtmlEditorControl templateText;
        private InformationManagerWin.controls.HtmlEditorControl templateCSS;
        private System.Windows.Forms.CheckBox checkBoxAutoExport;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TabPage tabPagePlaceholder;
        private InformationManagerWin.controls.PlaceholderComponent placeholderComponent;
        private System.Windows.Forms.Label labelResetAppSettings;
        private System.Windows.Forms.Button buttonResetAppSettings;
        private System.Windows.Forms.CheckBox checkBoxOptimizeFileNames;
        private System.Windows.Forms.Label labelLang;
        private System.Windows.Forms.ComboBox cmbLang;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPageFiles;
        private System.Windows.Forms.ToolStrip toolStripFiles;
        private System.Windows.Forms.ToolStripButton btnAddFile;
        private System.Windows.Forms.ToolStripButton btnDeleteFile;
        private System.Windows.Forms.ToolStripButton btnOpenExplorer;
        private System.Windows.Forms.ToolStripButton btnRefreshFiles;
        private System.Windows.Forms.ListView listViewTemplateFiles;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ImageList imageListFiles;
        private System.IO.FileSystemWatcher fileSystemWatcher;
        private System.Windows.Forms.ContextMenuStrip contextMenuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuAddFile;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenExplorer;
        private System.Windows.Forms.TabPage tabMetatags;
        private InformationManagerWin.controls.MetatagControl metatagControl;
        private System.Windows.Forms.ToolStripButton buttonInsertGlobalFile;
        private System.Windows.Forms.CheckBox chkSitemapImages;
        private System.Windows.Forms.CheckBox chkSitemap;
        private System.Windows.Forms.CheckBox chkUpdate;
        private System.Windows.Forms.Button btnFTPSettings;
        private FTP.Controls.UsrCntrFTPSettings usrCntrFTPSet;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.TabPage tabPageCHMSettings;
        private System.Windows.Forms.CheckBox chkSynchronize;
        private InformationManagerWin.CHM.CHMSettings chmSettings;
        private System.Windows.Forms.Label lblSynchronize;
        private System.Windows.Forms.ComboBox cboStandardEditorType;
        private System.Windows.Forms.Label labelStandardEditor;
        private System.Windows.Forms.TabPage tabPDFExport;
        private System.Windows.Forms.CheckBox checkAutosave;
        private System.Windows.Forms.CheckBox chkWebPImages;
        private System.Windows.Forms.CheckBox checkBoxGenerateSearchHtml;
    }
}
