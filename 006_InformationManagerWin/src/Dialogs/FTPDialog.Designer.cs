namespace InformationManagerWin.Dialogs
{
    partial class FTPDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTPDialog));
            this.lblUploadFile = new System.Windows.Forms.Label();
            this.progressBarFile = new System.Windows.Forms.ProgressBar();
            this.lblUploadTotal = new System.Windows.Forms.Label();
            this.progressBarTotal = new System.Windows.Forms.ProgressBar();
            this.lblPercentFile = new System.Windows.Forms.Label();
            this.lblPercentTotal = new System.Windows.Forms.Label();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.chkShowReport = new System.Windows.Forms.CheckBox();
            this.tabControlReport = new System.Windows.Forms.TabControl();
            this.tabProtocol = new System.Windows.Forms.TabPage();
            this.TextBoxProtocol = new System.Windows.Forms.RichTextBox();
            this.chkOpenWebsite = new System.Windows.Forms.CheckBox();
            this.tabControlReport.SuspendLayout();
            this.tabProtocol.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUploadFile
            // 
            resources.ApplyResources(this.lblUploadFile, "lblUploadFile");
            this.lblUploadFile.Name = "lblUploadFile";
            // 
            // progressBarFile
            // 
            resources.ApplyResources(this.progressBarFile, "progressBarFile");
            this.progressBarFile.Name = "progressBarFile";
            this.progressBarFile.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lblUploadTotal
            // 
            resources.ApplyResources(this.lblUploadTotal, "lblUploadTotal");
            this.lblUploadTotal.Name = "lblUploadTotal";
            // 
            // progressBarTotal
            // 
            resources.ApplyResources(this.progressBarTotal, "progressBarTotal");
            this.progressBarTotal.Name = "progressBarTotal";
            this.progressBarTotal.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lblPercentFile
            // 
            resources.ApplyResources(this.lblPercentFile, "lblPercentFile");
            this.lblPercentFile.Name = "lblPercentFile";
            // 
            // lblPercentTotal
            // 
            resources.ApplyResources(this.lblPercentTotal, "lblPercentTotal");
            this.lblPercentTotal.Name = "lblPercentTotal";
            // 
            // btnUpload
            // 
            resources.ApplyResources(this.btnUpload, "btnUpload");
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkShowReport
            // 
            resources.ApplyResources(this.chkShowReport, "chkShowReport");
            this.chkShowReport.Name = "chkShowReport";
            this.chkShowReport.UseVisualStyleBackColor = true;
            this.chkShowReport.Click += new System.EventHandler(this.chkShowReport_Click);
            // 
            // tabControlReport
            // 
            resources.ApplyResources(this.tabControlReport, "tabControlReport");
            this.tabControlReport.Controls.Add(this.tabProtocol);
            this.tabControlReport.Name = "tabControlReport";
            this.tabControlReport.SelectedIndex = 0;
            // 
            // tabProtocol
            // 
            this.tabProtocol.Controls.Add(this.TextBoxProtocol);
            resources.ApplyResources(this.tabProtocol, "tabProtocol");
            this.tabProtocol.Name = "tabProtocol";
            this.tabProtocol.UseVisualStyleBackColor = true;
            // 
            // TextBoxProtocol
            // 
            resources.ApplyResources(this.TextBoxProtocol, "TextBoxProtocol");
            this.TextBoxProtocol.Name = "TextBoxProtocol";
            // 
            // chkOpenWebsite
            // 
            resources.ApplyResources(this.chkOpenWebsite, "chkOpenWebsite");
            this.chkOpenWebsite.Name = "chkOpenWebsite";
            this.chkOpenWebsite.UseVisualStyleBackColor = true;
            this.chkOpenWebsite.Click += new System.EventHandler(this.chkOpenWebsite_Click);
            // 
            // FTPDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkOpenWebsite);
            this.Controls.Add(this.tabControlReport);
            this.Controls.Add(this.chkShowReport);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.lblPercentTotal);
            this.Controls.Add(this.lblPercentFile);
            this.Controls.Add(this.progressBarTotal);
            this.Controls.Add(this.lblUploadTotal);
            this.Controls.Add(this.progressBarFile);
            this.Controls.Add(this.lblUploadFile);
            this.Name = "FTPDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FTPDialog_FormClosing);
            this.Shown += new System.EventHandler(this.FTPDialog_Shown);
            this.tabControlReport.ResumeLayout(false);
            this.tabProtocol.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblUploadFile;
        private System.Windows.Forms.ProgressBar progressBarFile;
        private System.Windows.Forms.Label lblUploadTotal;
        private System.Windows.Forms.ProgressBar progressBarTotal;
        private System.Windows.Forms.Label lblPercentFile;
        private System.Windows.Forms.Label lblPercentTotal;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.CheckBox chkShowReport;
        private System.Windows.Forms.TabControl tabControlReport;
        private System.Windows.Forms.TabPage tabProtocol;
        private System.Windows.Forms.RichTextBox TextBoxProtocol; 
        private System.Windows.Forms.CheckBox chkOpenWebsite;
    
    }
}
