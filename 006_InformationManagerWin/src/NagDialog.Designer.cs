namespace InformationManagerWin
{
    partial class NagDialog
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NagDialog));
            this.timerNag = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.progressBarWait = new System.Windows.Forms.ProgressBar();
            this.buttonBuy = new System.Windows.Forms.Button();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.buttonContinue = new System.Windows.Forms.Button();
            this.panelRegister = new System.Windows.Forms.Panel();
            this.buttonRegisterNow = new System.Windows.Forms.Button();
            this.textBoxKey = new System.Windows.Forms.TextBox();
            this.textBoxUser = new System.Windows.Forms.TextBox();
            this.labelKey = new System.Windows.Forms.Label();
            this.labelUsername = new System.Windows.Forms.Label();
            this.labelRegister = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.growLabel1 = new LanleBex.GrowLabel();
            this.panelRegister.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // timerNag
            // 
            this.timerNag.Enabled = true;
            this.timerNag.Tick += new System.EventHandler(this.timerNag_Tick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // progressBarWait
            // 
            resources.ApplyResources(this.progressBarWait, "progressBarWait");
            this.progressBarWait.MarqueeAnimationSpeed = 50;
            this.progressBarWait.Maximum = 50;
            this.progressBarWait.Name = "progressBarWait";
            this.progressBarWait.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarWait.Value = 50;
            // 
            // buttonBuy
            // 
            resources.ApplyResources(this.buttonBuy, "buttonBuy");
            this.buttonBuy.Name = "buttonBuy";
            this.buttonBuy.UseVisualStyleBackColor = true;
            this.buttonBuy.Click += new System.EventHandler(this.buttonBuy_Click);
            // 
            // buttonRegister
            // 
            resources.ApplyResources(this.buttonRegister, "buttonRegister");
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.UseVisualStyleBackColor = true;
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            // 
            // buttonContinue
            // 
            resources.ApplyResources(this.buttonContinue, "buttonContinue");
            this.buttonContinue.Name = "buttonContinue";
            this.buttonContinue.UseVisualStyleBackColor = true;
            this.buttonContinue.Click += new System.EventHandler(this.buttonContinue_Click);
            // 
            // panelRegister
            // 
            this.panelRegister.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRegister.Controls.Add(this.buttonRegisterNow);
            this.panelRegister.Controls.Add(this.textBoxKey);
            this.panelRegister.Controls.Add(this.textBoxUser);
            this.panelRegister.Controls.Add(this.labelKey);
            this.panelRegister.Controls.Add(this.labelUsername);
            this.panelRegister.Controls.Add(this.labelRegister);
            resources.ApplyResources(this.panelRegister, "panelRegister");
            this.panelRegister.Name = "panelRegister";
            // 
            // buttonRegisterNow
            // 
            resources.ApplyResources(this.buttonRegisterNow, "buttonRegisterNow");
            this.buttonRegisterNow.Name = "buttonRegisterNow";
            this.buttonRegisterNow.UseVisualStyleBackColor = true;
            this.buttonRegisterNow.Click += new System.EventHandler(this.buttonRegisterNow_Click);
            // 
            // textBoxKey
            // 
            resources.ApplyResources(this.textBoxKey, "textBoxKey");
            this.textBoxKey.Name = "textBoxKey";
            // 
            // textBoxUser
            // 
            resources.ApplyResources(this.textBoxUser, "textBoxUser");
            this.textBoxUser.Name = "textBoxUser";
            // 
            // labelKey
            // 
            resources.ApplyResources(this.labelKey, "labelKey");
            this.labelKey.Name = "labelKey";
            // 
            // labelUsername
            // 
            resources.ApplyResources(this.labelUsername, "labelUsername");
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Click += new System.EventHandler(this.label3_Click);
            // 
            // labelRegister
            // 
            resources.ApplyResources(this.labelRegister, "labelRegister");
            this.labelRegister.Name = "labelRegister";
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // growLabel1
            // 
            resources.ApplyResources(this.growLabel1, "growLabel1");
            this.growLabel1.Name = "growLabel1";
            // 
            // NagDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelRegister);
            this.Controls.Add(this.growLabel1);
            this.Controls.Add(this.buttonContinue);
            this.Controls.Add(this.buttonRegister);
            this.Controls.Add(this.buttonBuy);
            this.Controls.Add(this.progressBarWait);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NagDialog";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NagDialog_FormClosing);
            this.panelRegister.ResumeLayout(false);
            this.panelRegister.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Timer timerNag;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBarWait;
        private System.Windows.Forms.Button buttonBuy;
        private System.Windows.Forms.Button buttonRegister;
        private System.Windows.Forms.Button buttonContinue;
        private LanleBex.GrowLabel growLabel1;
        private System.Windows.Forms.Panel panelRegister;
        private System.Windows.Forms.TextBox textBoxUser;
        private System.Windows.Forms.Label labelKey;
        private System.Windows.Forms.Label labelUsername;
        private System.Windows.Forms.Label labelRegister;
        private System.Windows.Forms.TextBox textBoxKey;
        private System.Windows.Forms.Button buttonRegisterNow;
    }
}
