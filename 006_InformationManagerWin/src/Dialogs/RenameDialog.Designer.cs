namespace InformationManagerWin.Dialogs
{
    partial class RenameDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenameDialog));
            this.groupBoxPlaceholder = new System.Windows.Forms.GroupBox();
            this.lblPlaceholderYear = new System.Windows.Forms.Label();
            this.lblPlaceholderHour = new System.Windows.Forms.Label();
            this.lblPlaceholderMinute = new System.Windows.Forms.Label();
            this.lblPlaceholderMonth = new System.Windows.Forms.Label();
            this.lblPlaceholderDay = new System.Windows.Forms.Label();
            this.lblPlaceholderCounter = new System.Windows.Forms.Label();
            this.lblPlaceholderName = new System.Windows.Forms.Label();
            this.chkRenameReferences = new System.Windows.Forms.CheckBox();
            this.btnPlaceholderMinute = new System.Windows.Forms.Button();
            this.btnPlaceholderHour = new System.Windows.Forms.Button();
            this.btnPlaceholderDay = new System.Windows.Forms.Button();
            this.btnPlaceholderMonth = new System.Windows.Forms.Button();
            this.btnPlaceholderYear = new System.Windows.Forms.Button();
            this.btnPlaceholderCounter = new System.Windows.Forms.Button();
            this.btnPlaceholderName = new System.Windows.Forms.Button();
            this.txtNewFilename = new System.Windows.Forms.TextBox();
            this.listViewFilenames = new System.Windows.Forms.ListView();
            this.colHeadOldFilename = new System.Windows.Forms.ColumnHeader();
            this.colHeadNewFilename = new System.Windows.Forms.ColumnHeader();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxPlaceholder.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPlaceholder
            // 
            resources.ApplyResources(this.groupBoxPlaceholder, "groupBoxPlaceholder");
            this.groupBoxPlaceholder.Controls.Add(this.lblPlaceholderYear);
            this.groupBoxPlaceholder.Controls.Add(this.lblPlaceholderHour);
            this.groupBoxPlaceholder.Controls.Add(this.lblPlaceholderMinute);
            this.groupBoxPlaceholder.Controls.Add(this.lblPlaceholderMonth);
            this.groupBoxPlaceholder.Controls.Add(this.lblPlaceholderDay);
            this.groupBoxPlaceholder.Controls.Add(this.lblPlaceholderCounter);
            this.groupBoxPlaceholder.Controls.Add(this.lblPlaceholderName);
            this.groupBoxPlaceholder.Controls.Add(this.chkRenameReferences);
            this.groupBoxPlaceholder.Controls.Add(this.btnPlaceholderMinute);
            this.groupBoxPlaceholder.Controls.Add(this.btnPlaceholderHour);
            this.groupBoxPlaceholder.Controls.Add(this.btnPlaceholderDay);
            this.groupBoxPlaceholder.Controls.Add(this.btnPlaceholderMonth);
            this.groupBoxPlaceholder.Controls.Add(this.btnPlaceholderYear);
            this.groupBoxPlaceholder.Controls.Add(this.btnPlaceholderCounter);
            this.groupBoxPlaceholder.Controls.Add(this.btnPlaceholderName);
            this.groupBoxPlaceholder.Controls.Add(this.txtNewFilename);
            this.groupBoxPlaceholder.Name = "groupBoxPlaceholder";
            this.groupBoxPlaceholder.TabStop = false;
            // 
            // lblPlaceholderYear
            // 
            resources.ApplyResources(this.lblPlaceholderYear, "lblPlaceholderYear");
            this.lblPlaceholderYear.Name = "lblPlaceholderYear";
            // 
            // lblPlaceholderHour
            // 
            resources.ApplyResources(this.lblPlaceholderHour, "lblPlaceholderHour");
            this.lblPlaceholderHour.Name = "lblPlaceholderHour";
            // 
            // lblPlaceholderMinute
            // 
            resources.ApplyResources(this.lblPlaceholderMinute, "lblPlaceholderMinute");
            this.lblPlaceholderMinute.Name = "lblPlaceholderMinute";
            // 
            // lblPlaceholderMonth
            // 
            resources.ApplyResources(this.lblPlaceholderMonth, "lblPlaceholderMonth");
            this.lblPlaceholderMonth.Name = "lblPlaceholderMonth";
            // 
            // lblPlaceholderDay
            // 
            resources.ApplyResources(this.lblPlaceholderDay, "lblPlaceholderDay");
            this.lblPlaceholderDay.Name = "lblPlaceholderDay";
            // 
            // lblPlaceholderCounter
            // 
            resources.ApplyResources(this.lblPlaceholderCounter, "lblPlaceholderCounter");
            this.lblPlaceholderCounter.Name = "lblPlaceholderCounter";
            // 
            // lblPlaceholderName
            // 
            resources.ApplyResources(this.lblPlaceholderName, "lblPlaceholderName");
            this.lblPlaceholderName.Name = "lblPlaceholderName";
            // 
            // chkRenameReferences
            // 
            resources.ApplyResources(this.chkRenameReferences, "chkRenameReferences");
            this.chkRenameReferences.Name = "chkRenameReferences";
            this.chkRenameReferences.UseVisualStyleBackColor = true;
            // 
            // btnPlaceholderMinute
            // 
            resources.ApplyResources(this.btnPlaceholderMinute, "btnPlaceholderMinute");
            this.btnPlaceholderMinute.Name = "btnPlaceholderMinute";
            this.btnPlaceholderMinute.UseVisualStyleBackColor = true;
            this.btnPlaceholderMinute.Click += new System.EventHandler(this.btnPlaceholderMinute_Click);
            // 
            // btnPlaceholderHour
            // 
            resources.ApplyResources(this.btnPlaceholderHour, "btnPlaceholderHour");
            this.btnPlaceholderHour.Name = "btnPlaceholderHour";
            this.btnPlaceholderHour.UseVisualStyleBackColor = true;
            this.btnPlaceholderHour.Click += new System.EventHandler(this.btnPlaceholderHour_Click);
            // 
            // btnPlaceholderDay
            // 
            resources.ApplyResources(this.btnPlaceholderDay, "btnPlaceholderDay");
            this.btnPlaceholderDay.Name = "btnPlaceholderDay";
            this.btnPlaceholderDay.UseVisualStyleBackColor = true;
            this.btnPlaceholderDay.Click += new System.EventHandler(this.btnPlaceholderDay_Click);
            // 
            // btnPlaceholderMonth
            // 
            resources.ApplyResources(this.btnPlaceholderMonth, "btnPlaceholderMonth");
            this.btnPlaceholderMonth.Name = "btnPlaceholderMonth";
            this.btnPlaceholderMonth.UseVisualStyleBackColor = true;
            this.btnPlaceholderMonth.Click += new System.EventHandler(this.btnPlaceholderMonth_Click);
            // 
            // btnPlaceholderYear
            // 
            resources.ApplyResources(this.btnPlaceholderYear, "btnPlaceholderYear");
            this.btnPlaceholderYear.Name = "btnPlaceholderYear";
            this.btnPlaceholderYear.UseVisualStyleBackColor = true;
            this.btnPlaceholderYear.Click += new System.EventHandler(this.btnPlaceholderYear_Click);
            // 
            // btnPlaceholderCounter
            // 
            resources.ApplyResources(this.btnPlaceholderCounter, "btnPlaceholderCounter");
            this.btnPlaceholderCounter.Name = "btnPlaceholderCounter";
            this.btnPlaceholderCounter.UseVisualStyleBackColor = true;
            this.btnPlaceholderCounter.Click += new System.EventHandler(this.btnPlaceholderCounter_Click);
            // 
            // btnPlaceholderName
            // 
            resources.ApplyResources(this.btnPlaceholderName, "btnPlaceholderName");
            this.btnPlaceholderName.Name = "btnPlaceholderName";
            this.btnPlaceholderName.UseVisualStyleBackColor = true;
            this.btnPlaceholderName.Click += new System.EventHandler(this.btnPlaceholderName_Click);
            // 
            // txtNewFilename
            // 
            resources.ApplyResources(this.txtNewFilename, "txtNewFilename");
            this.txtNewFilename.Name = "txtNewFilename";
            this.txtNewFilename.TextChanged += new System.EventHandler(this.txtNewFilename_TextChanged);
            // 
            // listViewFilenames
            // 
            resources.ApplyResources(this.listViewFilenames, "listViewFilenames");
            this.listViewFilenames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHeadOldFilename,
            this.colHeadNewFilename});
            this.listViewFilenames.HideSelection = false;
            this.listViewFilenames.Name = "listViewFilenames";
            this.listViewFilenames.UseCompatibleStateImageBehavior = false;
            this.listViewFilenames.View = System.Windows.Forms.View.Details;
            // 
            // colHeadOldFilename
            // 
            resources.ApplyResources(this.colHeadOldFilename, "colHeadOldFilename");
            // 
            // colHeadNewFilename
            // 
            resources.ApplyResources(this.colHeadNewFilename, "colHeadNewFilename");
            // 
            // btnRename
            // 
            resources.ApplyResources(this.btnRename, "btnRename");
            this.btnRename.Name = "btnRename";
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // RenameDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.listViewFilenames);
            this.Controls.Add(this.groupBoxPlaceholder);
            this.Name = "RenameDialog";
            this.Shown += new System.EventHandler(this.RenameDialog_Shown);
            this.groupBoxPlaceholder.ResumeLayout(false);
            this.groupBoxPlaceholder.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxPlaceholder;
        private System.Windows.Forms.Label lblPlaceholderYear;
        private System.Windows.Forms.Label lblPlaceholderHour;
        private System.Windows.Forms.Label lblPlaceholderMinute;
        private System.Windows.Forms.Label lblPlaceholderMonth;
        private System.Windows.Forms.Label lblPlaceholderDay;
        private System.Windows.Forms.Label lblPlaceholderCounter;
        private System.Windows.Forms.Label lblPlaceholderName;
        private System.Windows.Forms.CheckBox chkRenameReferences;
        private System.Windows.Forms.Button btnPlaceholderMinute;
        private System.Windows.Forms.Button btnPlaceholderHour;
        private System.Windows.Forms.Button btnPlaceholderDay;
        private System.Windows.Forms.Button btnPlaceholderMonth;
        private System.Windows.Forms.Button btnPlaceholderYear;
        private System.Windows.Forms.Button btnPlaceholderCounter;
        private System.Windows.Forms.Button btnPlaceholderName;
        private System.Windows.Forms.TextBox txtNewFilename;
        private System.Windows.Forms.ListView listViewFilenames;
        private System.Windows.Forms.ColumnHeader colHeadOldFilename;
        private System.Windows.Forms.ColumnHeader colHeadNewFilename;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnCancel;
    }
}
