namespace InformationManagerWin.controls
{
    partial class MetatagControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetatagControl));
            this.groupBoxMeta = new System.Windows.Forms.GroupBox();
            this.checkBoxChmFolder = new System.Windows.Forms.CheckBox();
            this.groupBoxHelpID = new System.Windows.Forms.GroupBox();
            this.edtHelpId = new System.Windows.Forms.TextBox();
            this.groupBoxFormat = new System.Windows.Forms.GroupBox();
            this.radioTelephoneNo = new System.Windows.Forms.RadioButton();
            this.radioTelephoneYes = new System.Windows.Forms.RadioButton();
            this.chkTelephone = new System.Windows.Forms.CheckBox();
            this.chkTime = new System.Windows.Forms.CheckBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.lblDateTime = new System.Windows.Forms.Label();
            this.timePicker = new System.Windows.Forms.DateTimePicker();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.lblNumLetters = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkNoFollow = new System.Windows.Forms.CheckBox();
            this.chkNoIndex = new System.Windows.Forms.CheckBox();
            this.textKeywords = new System.Windows.Forms.TextBox();
            this.textDescription = new System.Windows.Forms.TextBox();
            this.textTitle = new System.Windows.Forms.TextBox();
            this.lblRobot = new System.Windows.Forms.Label();
            this.lblKeywords = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.textAuthor = new System.Windows.Forms.TextBox();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.groupBoxCaching = new System.Windows.Forms.GroupBox();
            this.lblExpires = new System.Windows.Forms.Label();
            this.chkPragmaNoCache = new System.Windows.Forms.CheckBox();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.cmbCacheControl = new System.Windows.Forms.ComboBox();
            this.chkDateExpires = new System.Windows.Forms.CheckBox();
            this.lblCacheControl = new System.Windows.Forms.Label();
            this.textExpires = new System.Windows.Forms.TextBox();
            this.datePickerExpires = new System.Windows.Forms.DateTimePicker();
            this.timePickerExpires = new System.Windows.Forms.DateTimePicker();
            this.chkTimeExpires = new System.Windows.Forms.CheckBox();
            this.groupBoxMeta.SuspendLayout();
            this.groupBoxHelpID.SuspendLayout();
            this.groupBoxFormat.SuspendLayout();
            this.groupBoxCaching.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMeta
            // 
            resources.ApplyResources(this.groupBoxMeta, "groupBoxMeta");
            this.groupBoxMeta.Controls.Add(this.checkBoxChmFolder);
            this.groupBoxMeta.Controls.Add(this.groupBoxHelpID);
            this.groupBoxMeta.Controls.Add(this.groupBoxFormat);
            this.groupBoxMeta.Controls.Add(this.chkTime);
            this.groupBoxMeta.Controls.Add(this.chkDate);
            this.groupBoxMeta.Controls.Add(this.lblDateTime);
            this.groupBoxMeta.Controls.Add(this.timePicker);
            this.groupBoxMeta.Controls.Add(this.datePicker);
            this.groupBoxMeta.Controls.Add(this.lblNumLetters);
            this.groupBoxMeta.Controls.Add(this.label3);
            this.groupBoxMeta.Controls.Add(this.chkNoFollow);
            this.groupBoxMeta.Controls.Add(this.chkNoIndex);
            this.groupBoxMeta.Controls.Add(this.textKeywords);
            this.groupBoxMeta.Controls.Add(this.textDescription);
            this.groupBoxMeta.Controls.Add(this.textTitle);
            this.groupBoxMeta.Controls.Add(this.lblRobot);
            this.groupBoxMeta.Controls.Add(this.lblKeywords);
            this.groupBoxMeta.Controls.Add(this.lblDescription);
            this.groupBoxMeta.Controls.Add(this.lblTitle);
            this.groupBoxMeta.Controls.Add(this.textAuthor);
            this.groupBoxMeta.Controls.Add(this.lblAuthor);
            this.groupBoxMeta.Name = "groupBoxMeta";
            this.groupBoxMeta.TabStop = false;
            // 
            // checkBoxChmFolder
            // 
            resources.ApplyResources(this.checkBoxChmFolder, "checkBoxChmFolder");
            this.checkBoxChmFolder.Name = "checkBoxChmFolder";
            this.checkBoxChmFolder.UseVisualStyleBackColor = true;
            this.checkBoxChmFolder.CheckedChanged += new System.EventHandler(this.helpSettings_Changed);
            // 
            // groupBoxHelpID
            // 
            resources.ApplyResources(this.groupBoxHelpID, "groupBoxHelpID");
            this.groupBoxHelpID.Controls.Add(this.edtHelpId);
            this.groupBoxHelpID.Name = "groupBoxHelpID";
            this.groupBoxHelpID.TabStop = false;
            // 
            // edtHelpId
            // 
            resources.ApplyResources(this.edtHelpId, "edtHelpId");
            this.edtHelpId.Name = "edtHelpId";
            this.edtHelpId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtHelpId_KeyPress);
            this.edtHelpId.TextChanged += new System.EventHandler(this.helpSettings_Changed);
            // 
            // groupBoxFormat
            // 
            resources.ApplyResources(this.groupBoxFormat, "groupBoxFormat");
            this.groupBoxFormat.Controls.Add(this.radioTelephoneNo);
            this.groupBoxFormat.Controls.Add(this.radioTelephoneYes);
            this.groupBoxFormat.Controls.Add(this.chkTelephone);
            this.groupBoxFormat.Name = "groupBoxFormat";
            this.groupBoxFormat.TabStop = false;
            // 
            // radioTelephoneNo
            // 
            resources.ApplyResources(this.radioTelephoneNo, "radioTelephoneNo");
            this.radioTelephoneNo.Name = "radioTelephoneNo";
            this.radioTelephoneNo.UseVisualStyleBackColor = true;
            this.radioTelephoneNo.CheckedChanged += new System.EventHandler(this.radioTelephoneNo_CheckedChanged);
            // 
            // radioTelephoneYes
            // 
            resources.ApplyResources(this.radioTelephoneYes, "radioTelephoneYes");
            this.radioTelephoneYes.Checked = true;
            this.radioTelephoneYes.Name = "radioTelephoneYes";
            this.radioTelephoneYes.TabStop = true;
            this.radioTelephoneYes.UseVisualStyleBackColor = true;
            this.radioTelephoneYes.CheckedChanged += new System.EventHandler(this.radioTelephoneYes_CheckedChanged);
            // 
            // chkTelephone
            // 
            resources.ApplyResources(this.chkTelephone, "chkTelephone");
            this.chkTelephone.Name = "chkTelephone";
            this.chkTelephone.UseVisualStyleBackColor = true;
            this.chkTelephone.CheckedChanged += new System.EventHandler(this.chkTelephone_CheckedChanged);
            // 
            // chkTime
            // 
            resources.ApplyResources(this.chkTime, "chkTime");
            this.chkTime.Name = "chkTime";
            this.chkTime.UseVisualStyleBackColor = true;
            this.chkTime.CheckedChanged += new System.EventHandler(this.chkTime_CheckedChanged);
            // 
            // chkDate
            // 
            resources.ApplyResources(this.chkDate, "chkDate");
            this.chkDate.Name = "chkDate";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // lblDateTime
            // 
            resources.ApplyResources(this.lblDateTime, "lblDateTime");
            this.lblDateTime.Name = "lblDateTime";
            // 
            // timePicker
            // 
            resources.ApplyResources(this.timePicker, "timePicker");
            this.timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timePicker.MinDate = new System.DateTime(1980, 1, 1, 0, 0, 0, 0);
            this.timePicker.Name = "timePicker";
            this.timePicker.ShowUpDown = true;
            this.timePicker.ValueChanged += new System.EventHandler(this.timePicker_ValueChanged);
            // 
            // datePicker
            // 
            resources.ApplyResources(this.datePicker, "datePicker");
            this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker.MinDate = new System.DateTime(1980, 1, 1, 0, 0, 0, 0);
            this.datePicker.Name = "datePicker";
            this.datePicker.ValueChanged += new System.EventHandler(this.datePicker_ValueChanged);
            // 
            // lblNumLetters
            // 
            resources.ApplyResources(this.lblNumLetters, "lblNumLetters");
            this.lblNumLetters.Name = "lblNumLetters";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // chkNoFollow
            // 
            resources.ApplyResources(this.chkNoFollow, "chkNoFollow");
            this.chkNoFollow.Name = "chkNoFollow";
            this.chkNoFollow.UseVisualStyleBackColor = true;
            this.chkNoFollow.CheckedChanged += new System.EventHandler(this.chkNoFollow_CheckedChanged);
            // 
            // chkNoIndex
            // 
            resources.ApplyResources(this.chkNoIndex, "chkNoIndex");
            this.chkNoIndex.Name = "chkNoIndex";
            this.chkNoIndex.UseVisualStyleBackColor = true;
            this.chkNoIndex.CheckedChanged += new System.EventHandler(this.chkNoIndex_CheckedChanged);
            // 
            // textKeywords
            // 
            resources.ApplyResources(this.textKeywords, "textKeywords");
            this.textKeywords.Name = "textKeywords";
            this.textKeywords.TextChanged += new System.EventHandler(this.textKeywords_TextChanged);
            // 
            // textDescription
            // 
            resources.ApplyResources(this.textDescription, "textDescription");
            this.textDescription.Name = "textDescription";
            this.textDescription.TextChanged += new System.EventHandler(this.textDescription_TextChanged);
            // 
            // textTitle
            // 
            resources.ApplyResources(this.textTitle, "textTitle");
            this.textTitle.Name = "textTitle";
            this.textTitle.TextChanged += new System.EventHandler(this.textTitle_TextChanged);
            // 
            // lblRobot
            // 
            resources.ApplyResources(this.lblRobot, "lblRobot");
            this.lblRobot.Name = "lblRobot";
            // 
            // lblKeywords
            // 
            resources.ApplyResources(this.lblKeywords, "lblKeywords");
            this.lblKeywords.Name = "lblKeywords";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // textAuthor
            // 
            resources.ApplyResources(this.textAuthor, "textAuthor");
            this.textAuthor.Name = "textAuthor";
            this.textAuthor.TextChanged += new System.EventHandler(this.textAuthor_TextChanged);
            // 
            // lblAuthor
            // 
            resources.ApplyResources(this.lblAuthor, "lblAuthor");
            this.lblAuthor.Name = "lblAuthor";
            // 
            // groupBoxCaching
            // 
            resources.ApplyResources(this.groupBoxCaching, "groupBoxCaching");
            this.groupBoxCaching.Controls.Add(this.lblExpires);
            this.groupBoxCaching.Controls.Add(this.chkPragmaNoCache);
            this.groupBoxCaching.Controls.Add(this.lblSeconds);
            this.groupBoxCaching.Controls.Add(this.cmbCacheControl);
            this.groupBoxCaching.Controls.Add(this.chkDateExpires);
            this.groupBoxCaching.Controls.Add(this.lblCacheControl);
            this.groupBoxCaching.Controls.Add(this.textExpires);
            this.groupBoxCaching.Controls.Add(this.datePickerExpires);
            this.groupBoxCaching.Controls.Add(this.timePickerExpires);
            this.groupBoxCaching.Controls.Add(this.chkTimeExpires);
            this.groupBoxCaching.Name = "groupBoxCaching";
            this.groupBoxCaching.TabStop = false;
            // 
            // lblExpires
            // 
            resources.ApplyResources(this.lblExpires, "lblExpires");
            this.lblExpires.Name = "lblExpires";
            // 
            // chkPragmaNoCache
            // 
            resources.ApplyResources(this.chkPragmaNoCache, "chkPragmaNoCache");
            this.chkPragmaNoCache.Name = "chkPragmaNoCache";
            this.chkPragmaNoCache.UseVisualStyleBackColor = true;
            this.chkPragmaNoCache.CheckedChanged += new System.EventHandler(this.chkPragmaNoCache_CheckedChanged);
            // 
            // lblSeconds
            // 
            resources.ApplyResources(this.lblSeconds, "lblSeconds");
            this.lblSeconds.Name = "lblSeconds";
            // 
            // cmbCacheControl
            // 
            resources.ApplyResources(this.cmbCacheControl, "cmbCacheControl");
            this.cmbCacheControl.FormattingEnabled = true;
            this.cmbCacheControl.Items.AddRange(new object[] {
            resources.GetString("cmbCacheControl.Items"),
            resources.GetString("cmbCacheControl.Items1"),
            resources.GetString("cmbCacheControl.Items2"),
            resources.GetString("cmbCacheControl.Items3"),
            resources.GetString("cmbCacheControl.Items4")});
            this.cmbCacheControl.Name = "cmbCacheControl";
            this.cmbCacheControl.SelectedIndexChanged += new System.EventHandler(this.cmbCacheControl_SelectedIndexChanged);
            // 
            // chkDateExpires
            // 
            resources.ApplyResources(this.chkDateExpires, "chkDateExpires");
            this.chkDateExpires.Name = "chkDateExpires";
            this.chkDateExpires.UseVisualStyleBackColor = true;
            this.chkDateExpires.CheckedChanged += new System.EventHandler(this.chkDateExpires_CheckedChanged);
            // 
            // lblCacheControl
            // 
            resources.ApplyResources(this.lblCacheControl, "lblCacheControl");
            this.lblCacheControl.Name = "lblCacheControl";
            // 
            // textExpires
            // 
            resources.ApplyResources(this.textExpires, "textExpires");
            this.textExpires.Name = "textExpires";
            this.textExpires.TextChanged += new System.EventHandler(this.textExpires_TextChanged);
            this.textExpires.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textExpires_KeyPress);
            // 
            // datePickerExpires
            // 
            resources.ApplyResources(this.datePickerExpires, "datePickerExpires");
            this.datePickerExpires.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePickerExpires.MinDate = new System.DateTime(1980, 1, 1, 0, 0, 0, 0);
            this.datePickerExpires.Name = "datePickerExpires";
            this.datePickerExpires.ValueChanged += new System.EventHandler(this.datePickerExpires_ValueChanged);
            // 
            // timePickerExpires
            // 
            resources.ApplyResources(this.timePickerExpires, "timePickerExpires");
            this.timePickerExpires.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timePickerExpires.MinDate = new System.DateTime(1980, 1, 1, 0, 0, 0, 0);
            this.timePickerExpires.Name = "timePickerExpires";
            this.timePickerExpires.ShowUpDown = true;
            this.timePickerExpires.ValueChanged += new System.EventHandler(this.timePickerExpires_ValueChanged);
            // 
            // chkTimeExpires
            // 
            resources.ApplyResources(this.chkTimeExpires, "chkTimeExpires");
            this.chkTimeExpires.Name = "chkTimeExpires";
            this.chkTimeExpires.UseVisualStyleBackColor = true;
            this.chkTimeExpires.CheckedChanged += new System.EventHandler(this.chkTimeExpires_CheckedChanged);
            // 
            // MetatagControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxCaching);
            this.Controls.Add(this.groupBoxMeta);
            this.Name = "MetatagControl";
            this.groupBoxMeta.ResumeLayout(false);
            this.groupBoxMeta.PerformLayout();
            this.groupBoxHelpID.ResumeLayout(false);
            this.groupBoxHelpID.PerformLayout();
            this.groupBoxFormat.ResumeLayout(false);
            this.groupBoxFormat.PerformLayout();
            this.groupBoxCaching.ResumeLayout(false);
            this.groupBoxCaching.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxMeta;
        private System.Windows.Forms.GroupBox groupBoxFormat;
        private System.Windows.Forms.RadioButton radioTelephoneNo;
        private System.Windows.Forms.RadioButton radioTelephoneYes;
        private System.Windows.Forms.CheckBox chkTelephone;
        private System.Windows.Forms.CheckBox chkTime;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.Label lblDateTime;
        private System.Windows.Forms.DateTimePicker timePicker;
        private System.Windows.Forms.DateTimePicker datePicker;
        private System.Windows.Forms.Label lblNumLetters;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkNoFollow;
        private System.Windows.Forms.CheckBox chkNoIndex;
        private System.Windows.Forms.TextBox textKeywords;
        private System.Windows.Forms.TextBox textDescription;
        private System.Windows.Forms.TextBox textTitle;
        private System.Windows.Forms.Label lblRobot;
        private System.Windows.Forms.Label lblKeywords;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox textAuthor;
        private System.Windows.Forms.Label lblAuthor;
        private System.Windows.Forms.GroupBox groupBoxCaching;
        private System.Windows.Forms.Label lblExpires;
        private System.Windows.Forms.CheckBox chkPragmaNoCache;
        private System.Windows.Forms.Label lblSeconds;
        private System.Windows.Forms.ComboBox cmbCacheControl;
        private System.Windows.Forms.CheckBox chkDateExpires;
        private System.Windows.Forms.Label lblCacheControl;
        private System.Windows.Forms.TextBox textExpires;
        private System.Windows.Forms.DateTimePicker datePickerExpires;
        private System.Windows.Forms.DateTimePicker timePickerExpires;
        private System.Windows.Forms.CheckBox chkTimeExpires;
        public event System.EventHandler MetatagControlChanged;
        public event System.EventHandler TitleTextChanged;
        public event System.EventHandler AuthorTextChanged;
        public event System.EventHandler DescriptionTextChanged;
        public event System.EventHandler KeywordsTextChanged;
        public event System.EventHandler DateCheckedChanged;
        public event System.EventHandler TimeCheckedChanged;
        public event System.EventHandler DatePickerValueChanged;
        public event System.EventHandler TimePickerValueChanged;
        public event System.EventHandler RobotNoIndexCheckedChanged;
        public event System.EventHandler RobotNoFollowCheckedChanged;
        public event System.EventHandler FormatPhoneCheckedChanged;
        public event System.EventHandler FormatPhoneYESCheckedChanged;
        public event System.EventHandler FormatPhoneNOCheckedChanged;
        public event System.EventHandler CacheControlSelectedIndexChanged;
        public event System.EventHandler PragmaCheckedChanged;
        public event System.EventHandler DateExpiresCheckedChanged;
        public event System.EventHandler TimeExpiresCheckedChanged;
        public event System.EventHandler DatePickerExpiresValueChanged;
        public event System.EventHandler TimePickerExpiresValueChanged;
        public event System.EventHandler SecondsExpireTextChanged;
        private System.Windows.Forms.TextBox edtHelpId;
        public System.Windows.Forms.GroupBox groupBoxHelpID;
        private System.Windows.Forms.CheckBox checkBoxChmFolder;
    }
}
