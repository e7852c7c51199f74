namespace FTP.Controls
{
    partial class UsrCntrUploadProgress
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCntrUploadProgress));
            this.lblPercentTotal = new System.Windows.Forms.Label();
            this.lblPercentFile = new System.Windows.Forms.Label();
            this.progressBarTotal = new System.Windows.Forms.ProgressBar();
            this.lblUploadTotal = new System.Windows.Forms.Label();
            this.progressBarFile = new System.Windows.Forms.ProgressBar();
            this.lblUploadFile = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnStartStopp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPercentTotal
            // 
            resources.ApplyResources(this.lblPercentTotal, "lblPercentTotal");
            this.lblPercentTotal.Name = "lblPercentTotal";
            // 
            // lblPercentFile
            // 
            resources.ApplyResources(this.lblPercentFile, "lblPercentFile");
            this.lblPercentFile.Name = "lblPercentFile";
            // 
            // progressBarTotal
            // 
            resources.ApplyResources(this.progressBarTotal, "progressBarTotal");
            this.progressBarTotal.Name = "progressBarTotal";
            this.progressBarTotal.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lblUploadTotal
            // 
            resources.ApplyResources(this.lblUploadTotal, "lblUploadTotal");
            this.lblUploadTotal.Name = "lblUploadTotal";
            // 
            // progressBarFile
            // 
            resources.ApplyResources(this.progressBarFile, "progressBarFile");
            this.progressBarFile.MarqueeAnimationSpeed = 30;
            this.progressBarFile.Name = "progressBarFile";
            this.progressBarFile.Step = 50;
            this.progressBarFile.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarFile.UseWaitCursor = true;
            // 
            // lblUploadFile
            // 
            resources.ApplyResources(this.lblUploadFile, "lblUploadFile");
            this.lblUploadFile.Name = "lblUploadFile";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnStartStopp
            // 
            resources.ApplyResources(this.btnStartStopp, "btnStartStopp");
            this.btnStartStopp.Name = "btnStartStopp";
            this.btnStartStopp.UseVisualStyleBackColor = true;
            this.btnStartStopp.Click += new System.EventHandler(this.btnStartStopp_Click);
            // 
            // UsrCntrUploadProgress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnStartStopp);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblPercentTotal);
            this.Controls.Add(this.lblPercentFile);
            this.Controls.Add(this.progressBarTotal);
            this.Controls.Add(this.lblUploadTotal);
            this.Controls.Add(this.progressBarFile);
            this.Controls.Add(this.lblUploadFile);
            this.Name = "UsrCntrUploadProgress";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPercentTotal;
        private System.Windows.Forms.Label lblPercentFile;
        private System.Windows.Forms.ProgressBar progressBarTotal;
        private System.Windows.Forms.Label lblUploadTotal;
        private System.Windows.Forms.ProgressBar progressBarFile;
        private System.Windows.Forms.Label lblUploadFile;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnStartStopp;
    }
}
