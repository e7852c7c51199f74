namespace InformationManagerWin.CHM
{
    partial class CHMSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHMSettings));
            DAWPFControls.Web.DefaultPreviewGenerator defaultPreviewGenerator1 = new DAWPFControls.Web.DefaultPreviewGenerator();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.buttonStartPage = new System.Windows.Forms.Button();
            this.textBoxStartPage = new System.Windows.Forms.TextBox();
            this.labelStartPage = new System.Windows.Forms.Label();
            this.buttonConfigSize = new System.Windows.Forms.Button();
            this.pictureBoxNoRoot = new System.Windows.Forms.PictureBox();
            this.pictureBoxSingleRoot = new System.Windows.Forms.PictureBox();
            this.chkAddRoot = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.filePathControl = new LanleBex.FileControls.FilePathControl();
            this.groupBoxButtons = new System.Windows.Forms.GroupBox();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.chkOptions = new System.Windows.Forms.CheckBox();
            this.chkHome = new System.Windows.Forms.CheckBox();
            this.chkRefresh = new System.Windows.Forms.CheckBox();
            this.chkStop = new System.Windows.Forms.CheckBox();
            this.chkForward = new System.Windows.Forms.CheckBox();
            this.chkBack = new System.Windows.Forms.CheckBox();
            this.chkHideShow = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelTop = new System.Windows.Forms.Label();
            this.labelLeft = new System.Windows.Forms.Label();
            this.edtTop = new System.Windows.Forms.NumericUpDown();
            this.edtLeft = new System.Windows.Forms.NumericUpDown();
            this.groupBoxSize = new System.Windows.Forms.GroupBox();
            this.labelWidth = new System.Windows.Forms.Label();
            this.labelHeight = new System.Windows.Forms.Label();
            this.edtWidth = new System.Windows.Forms.NumericUpDown();
            this.edtHeight = new System.Windows.Forms.NumericUpDown();
            this.chkCreateSearch = new System.Windows.Forms.CheckBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.cboLanguage = new System.Windows.Forms.ComboBox();
            this.edtTitle = new System.Windows.Forms.TextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.tabPageTemplate = new System.Windows.Forms.TabPage();
            this.htmlSourceEditor = new DAWPFControls.Web.HtmlSourceEditor();
            this.statusStripCHM = new System.Windows.Forms.StatusStrip();
            this.labelMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.buttonSave = new System.Windows.Forms.ToolStripButton();
            this.buttonMacro = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonRestore = new System.Windows.Forms.ToolStripButton();
            this.buttonImport = new System.Windows.Forms.ToolStripButton();
            this.labelDesign = new System.Windows.Forms.ToolStripLabel();
            this.templateNameLabel = new System.Windows.Forms.ToolStripLabel();
            this.timerMessage = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPageSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNoRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSingleRoot)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBoxButtons.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLeft)).BeginInit();
            this.groupBoxSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHeight)).BeginInit();
            this.tabPageTemplate.SuspendLayout();
            this.statusStripCHM.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPageSettings);
            this.tabControl1.Controls.Add(this.tabPageTemplate);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageSettings
            // 
            resources.ApplyResources(this.tabPageSettings, "tabPageSettings");
            this.tabPageSettings.Controls.Add(this.buttonStartPage);
            this.tabPageSettings.Controls.Add(this.textBoxStartPage);
            this.tabPageSettings.Controls.Add(this.labelStartPage);
            this.tabPageSettings.Controls.Add(this.buttonConfigSize);
            this.tabPageSettings.Controls.Add(this.pictureBoxNoRoot);
            this.tabPageSettings.Controls.Add(this.pictureBoxSingleRoot);
            this.tabPageSettings.Controls.Add(this.chkAddRoot);
            this.tabPageSettings.Controls.Add(this.groupBox2);
            this.tabPageSettings.Controls.Add(this.groupBoxButtons);
            this.tabPageSettings.Controls.Add(this.groupBox1);
            this.tabPageSettings.Controls.Add(this.groupBoxSize);
            this.tabPageSettings.Controls.Add(this.chkCreateSearch);
            this.tabPageSettings.Controls.Add(this.labelLanguage);
            this.tabPageSettings.Controls.Add(this.cboLanguage);
            this.tabPageSettings.Controls.Add(this.edtTitle);
            this.tabPageSettings.Controls.Add(this.labelTitle);
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.UseVisualStyleBackColor = true;
            // 
            // buttonStartPage
            // 
            resources.ApplyResources(this.buttonStartPage, "buttonStartPage");
            this.buttonStartPage.Name = "buttonStartPage";
            this.buttonStartPage.UseVisualStyleBackColor = true;
            this.buttonStartPage.Click += new System.EventHandler(this.buttonStartPage_Click);
            // 
            // textBoxStartPage
            // 
            resources.ApplyResources(this.textBoxStartPage, "textBoxStartPage");
            this.textBoxStartPage.Name = "textBoxStartPage";
            // 
            // labelStartPage
            // 
            resources.ApplyResources(this.labelStartPage, "labelStartPage");
            this.labelStartPage.Name = "labelStartPage";
            // 
            // buttonConfigSize
            // 
            resources.ApplyResources(this.buttonConfigSize, "buttonConfigSize");
            this.buttonConfigSize.Name = "buttonConfigSize";
            this.buttonConfigSize.UseVisualStyleBackColor = true;
            this.buttonConfigSize.Click += new System.EventHandler(this.buttonConfigSize_Click);
            // 
            // pictureBoxNoRoot
            // 
            resources.ApplyResources(this.pictureBoxNoRoot, "pictureBoxNoRoot");
            this.pictureBoxNoRoot.Name = "pictureBoxNoRoot";
            this.pictureBoxNoRoot.TabStop = false;
            // 
            // pictureBoxSingleRoot
            // 
            resources.ApplyResources(this.pictureBoxSingleRoot, "pictureBoxSingleRoot");
            this.pictureBoxSingleRoot.Name = "pictureBoxSingleRoot";
            this.pictureBoxSingleRoot.TabStop = false;
            // 
            // chkAddRoot
            // 
            resources.ApplyResources(this.chkAddRoot, "chkAddRoot");
            this.chkAddRoot.Name = "chkAddRoot";
            this.chkAddRoot.UseVisualStyleBackColor = true;
            this.chkAddRoot.CheckedChanged += new System.EventHandler(this.chkAddRoot_CheckedChanged);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.filePathControl);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // filePathControl
            // 
            resources.ApplyResources(this.filePathControl, "filePathControl");
            this.filePathControl.AlwaysShowLinkLabel = false;
            this.filePathControl.FileName = "";
            this.filePathControl.Filter = "All Files (*.*)|*.*";
            this.filePathControl.Link = "http://go.microsoft.com/fwlink/?LinkId=14188";
            this.filePathControl.LinkLabelMessage = "Download HTML Help Workshop";
            this.filePathControl.Name = "filePathControl";
            // 
            // groupBoxButtons
            // 
            resources.ApplyResources(this.groupBoxButtons, "groupBoxButtons");
            this.groupBoxButtons.Controls.Add(this.chkPrint);
            this.groupBoxButtons.Controls.Add(this.chkOptions);
            this.groupBoxButtons.Controls.Add(this.chkHome);
            this.groupBoxButtons.Controls.Add(this.chkRefresh);
            this.groupBoxButtons.Controls.Add(this.chkStop);
            this.groupBoxButtons.Controls.Add(this.chkForward);
            this.groupBoxButtons.Controls.Add(this.chkBack);
            this.groupBoxButtons.Controls.Add(this.chkHideShow);
            this.groupBoxButtons.Name = "groupBoxButtons";
            this.groupBoxButtons.TabStop = false;
            // 
            // chkPrint
            // 
            resources.ApplyResources(this.chkPrint, "chkPrint");
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.UseVisualStyleBackColor = true;
            // 
            // chkOptions
            // 
            resources.ApplyResources(this.chkOptions, "chkOptions");
            this.chkOptions.Name = "chkOptions";
            this.chkOptions.UseVisualStyleBackColor = true;
            // 
            // chkHome
            // 
            resources.ApplyResources(this.chkHome, "chkHome");
            this.chkHome.Name = "chkHome";
            this.chkHome.UseVisualStyleBackColor = true;
            // 
            // chkRefresh
            // 
            resources.ApplyResources(this.chkRefresh, "chkRefresh");
            this.chkRefresh.Name = "chkRefresh";
            this.chkRefresh.UseVisualStyleBackColor = true;
            // 
            // chkStop
            // 
            resources.ApplyResources(this.chkStop, "chkStop");
            this.chkStop.Name = "chkStop";
            this.chkStop.UseVisualStyleBackColor = true;
            // 
            // chkForward
            // 
            resources.ApplyResources(this.chkForward, "chkForward");
            this.chkForward.Name = "chkForward";
            this.chkForward.UseVisualStyleBackColor = true;
            // 
            // chkBack
            // 
            resources.ApplyResources(this.chkBack, "chkBack");
            this.chkBack.Name = "chkBack";
            this.chkBack.UseVisualStyleBackColor = true;
            // 
            // chkHideShow
            // 
            resources.ApplyResources(this.chkHideShow, "chkHideShow");
            this.chkHideShow.Name = "chkHideShow";
            this.chkHideShow.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.labelTop);
            this.groupBox1.Controls.Add(this.labelLeft);
            this.groupBox1.Controls.Add(this.edtTop);
            this.groupBox1.Controls.Add(this.edtLeft);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelTop
            // 
            resources.ApplyResources(this.labelTop, "labelTop");
            this.labelTop.Name = "labelTop";
            // 
            // labelLeft
            // 
            resources.ApplyResources(this.labelLeft, "labelLeft");
            this.labelLeft.Name = "labelLeft";
            // 
            // edtTop
            // 
            resources.ApplyResources(this.edtTop, "edtTop");
            this.edtTop.Maximum = new decimal(new int[] { 50000, 0, 0, 0 });
            this.edtTop.Name = "edtTop";
            // 
            // edtLeft
            // 
            resources.ApplyResources(this.edtLeft, "edtLeft");
            this.edtLeft.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.edtLeft.Name = "edtLeft";
            // 
            // groupBoxSize
            // 
            resources.ApplyResources(this.groupBoxSize, "groupBoxSize");
            this.groupBoxSize.Controls.Add(this.labelWidth);
            this.groupBoxSize.Controls.Add(this.labelHeight);
            this.groupBoxSize.Controls.Add(this.edtWidth);
            this.groupBoxSize.Controls.Add(this.edtHeight);
            this.groupBoxSize.Name = "groupBoxSize";
            this.groupBoxSize.TabStop = false;
            // 
            // labelWidth
            // 
            resources.ApplyResources(this.labelWidth, "labelWidth");
            this.labelWidth.Name = "labelWidth";
            // 
            // labelHeight
            // 
            resources.ApplyResources(this.labelHeight, "labelHeight");
            this.labelHeight.Name = "labelHeight";
            // 
            // edtWidth
            // 
            resources.ApplyResources(this.edtWidth, "edtWidth");
            this.edtWidth.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
            this.edtWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edtWidth.Name = "edtWidth";
            this.edtWidth.Value = new decimal(new int[] { 250, 0, 0, 0 });
            // 
            // edtHeight
            // 
            resources.ApplyResources(this.edtHeight, "edtHeight");
            this.edtHeight.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.edtHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edtHeight.Name = "edtHeight";
            this.edtHeight.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // chkCreateSearch
            // 
            resources.ApplyResources(this.chkCreateSearch, "chkCreateSearch");
            this.chkCreateSearch.Name = "chkCreateSearch";
            this.chkCreateSearch.UseVisualStyleBackColor = true;
            // 
            // labelLanguage
            // 
            resources.ApplyResources(this.labelLanguage, "labelLanguage");
            this.labelLanguage.Name = "labelLanguage";
            // 
            // cboLanguage
            // 
            resources.ApplyResources(this.cboLanguage, "cboLanguage");
            this.cboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLanguage.FormattingEnabled = true;
            this.cboLanguage.Name = "cboLanguage";
            // 
            // edtTitle
            // 
            resources.ApplyResources(this.edtTitle, "edtTitle");
            this.edtTitle.Name = "edtTitle";
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // tabPageTemplate
            // 
            resources.ApplyResources(this.tabPageTemplate, "tabPageTemplate");
            this.tabPageTemplate.Controls.Add(this.htmlSourceEditor);
            this.tabPageTemplate.Controls.Add(this.statusStripCHM);
            this.tabPageTemplate.Controls.Add(this.toolStrip1);
            this.tabPageTemplate.Name = "tabPageTemplate";
            this.tabPageTemplate.UseVisualStyleBackColor = true;
            // 
            // htmlSourceEditor
            // 
            resources.ApplyResources(this.htmlSourceEditor, "htmlSourceEditor");
            this.htmlSourceEditor.AutoPreview = false;
            this.htmlSourceEditor.Name = "htmlSourceEditor";
            this.htmlSourceEditor.PreviewGenerator = defaultPreviewGenerator1;
            // 
            // statusStripCHM
            // 
            resources.ApplyResources(this.statusStripCHM, "statusStripCHM");
            this.statusStripCHM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelMessage});
            this.statusStripCHM.Name = "statusStripCHM";
            this.statusStripCHM.SizingGrip = false;
            // 
            // labelMessage
            // 
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonSave,
            this.buttonMacro,
            this.toolStripSeparator1,
            this.buttonRestore,
            this.buttonImport,
            this.labelDesign,
            this.templateNameLabel});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonMacro
            // 
            resources.ApplyResources(this.buttonMacro, "buttonMacro");
            this.buttonMacro.Name = "buttonMacro";
            this.buttonMacro.Click += new System.EventHandler(this.buttonMacro_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // buttonRestore
            // 
            resources.ApplyResources(this.buttonRestore, "buttonRestore");
            this.buttonRestore.Name = "buttonRestore";
            this.buttonRestore.Click += new System.EventHandler(this.buttonRestore_Click);
            // 
            // buttonImport
            // 
            resources.ApplyResources(this.buttonImport, "buttonImport");
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // labelDesign
            // 
            resources.ApplyResources(this.labelDesign, "labelDesign");
            this.labelDesign.Name = "labelDesign";
            // 
            // templateNameLabel
            // 
            resources.ApplyResources(this.templateNameLabel, "templateNameLabel");
            this.templateNameLabel.Name = "templateNameLabel";
            // 
            // timerMessage
            // 
            this.timerMessage.Interval = 3000;
            this.timerMessage.Tick += new System.EventHandler(this.timerMessage_Tick);
            // 
            // CHMSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "CHMSettings";
            this.Load += new System.EventHandler(this.CHMSettings_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageSettings.ResumeLayout(false);
            this.tabPageSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNoRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSingleRoot)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBoxButtons.ResumeLayout(false);
            this.groupBoxButtons.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLeft)).EndInit();
            this.groupBoxSize.ResumeLayout(false);
            this.groupBoxSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHeight)).EndInit();
            this.tabPageTemplate.ResumeLayout(false);
            this.tabPageTemplate.PerformLayout();
            this.statusStripCHM.ResumeLayout(false);
            this.statusStripCHM.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageSettings;
        private System.Windows.Forms.GroupBox groupBoxButtons;
        private System.Windows.Forms.CheckBox chkPrint;
        private System.Windows.Forms.CheckBox chkOptions;
        private System.Windows.Forms.CheckBox chkHome;
        private System.Windows.Forms.CheckBox chkRefresh;
        private System.Windows.Forms.CheckBox chkStop;
        private System.Windows.Forms.CheckBox chkForward;
        private System.Windows.Forms.CheckBox chkBack;
        private System.Windows.Forms.CheckBox chkHideShow;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelTop;
        private System.Windows.Forms.Label labelLeft;
        private System.Windows.Forms.NumericUpDown edtTop;
        private System.Windows.Forms.NumericUpDown edtLeft;
        private System.Windows.Forms.GroupBox groupBoxSize;
        private System.Windows.Forms.Label labelWidth;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.NumericUpDown edtWidth;
        private System.Windows.Forms.NumericUpDown edtHeight;
        private System.Windows.Forms.CheckBox chkCreateSearch;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox cboLanguage;
        private System.Windows.Forms.TextBox edtTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TabPage tabPageTemplate;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton buttonSave;
        private System.Windows.Forms.ToolStripButton buttonImport;
        private System.Windows.Forms.GroupBox groupBox2;
        private LanleBex.FileControls.FilePathControl filePathControl;
        private System.Windows.Forms.CheckBox chkAddRoot;
        private System.Windows.Forms.PictureBox pictureBoxNoRoot;
        private System.Windows.Forms.PictureBox pictureBoxSingleRoot;
        private DAWPFControls.Web.HtmlSourceEditor htmlSourceEditor;
        private System.Windows.Forms.Button buttonConfigSize;
        private System.Windows.Forms.ToolStripButton buttonRestore;
        private System.Windows.Forms.ToolStripLabel labelDesign;
        private System.Windows.Forms.ToolStripButton buttonMacro;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.StatusStrip statusStripCHM;
        private System.Windows.Forms.ToolStripStatusLabel labelMessage;
        private System.Windows.Forms.Timer timerMessage;
        private System.Windows.Forms.ToolStripLabel templateNameLabel;
        private System.Windows.Forms.Button buttonStartPage;
        private System.Windows.Forms.TextBox textBoxStartPage;
        private System.Windows.Forms.Label labelStartPage;
    }
}
