namespace FTP.Controls
{
    partial class UsrCntrFTPSettings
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
            this.LabelProfilname = new System.Windows.Forms.Label();
            this.TextboxProfilname = new System.Windows.Forms.TextBox();
            this.labelServername = new System.Windows.Forms.Label();
            this.TextboxServername = new System.Windows.Forms.TextBox();
            this.labelUsername = new System.Windows.Forms.Label();
            this.TextboxUsername = new System.Windows.Forms.TextBox();
            this.labelPasswort = new System.Windows.Forms.Label();
            this.TextboxPasswort = new System.Windows.Forms.TextBox();
            this.CheckboxPassword = new System.Windows.Forms.CheckBox();
            this.labelDirectory = new System.Windows.Forms.Label();
            this.TextboxDirectory = new System.Windows.Forms.TextBox();
            this.CheckboxEncryption = new System.Windows.Forms.CheckBox();
            this.CheckboxSFTP = new System.Windows.Forms.CheckBox();
            this.labelNumThreads = new System.Windows.Forms.Label();
            this.ComboboxNumThreads = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // LabelProfilname
            // 
            this.LabelProfilname.AutoSize = true;
            this.LabelProfilname.Location = new System.Drawing.Point(3, 9);
            this.LabelProfilname.Name = "LabelProfilname";
            this.LabelProfilname.TabIndex = 0;
            this.LabelProfilname.Text = "Profile name:";
            // 
            // TextboxProfilname
            // 
            this.TextboxProfilname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextboxProfilname.Location = new System.Drawing.Point(110, 6);
            this.TextboxProfilname.Name = "TextboxProfilname";
            this.TextboxProfilname.Size = new System.Drawing.Size(300, 20);
            this.TextboxProfilname.TabIndex = 1;
            // 
            // labelServername
            // 
            this.labelServername.AutoSize = true;
            this.labelServername.Location = new System.Drawing.Point(3, 35);
            this.labelServername.Name = "labelServername";
            this.labelServername.TabIndex = 2;
            this.labelServername.Text = "Server:";
            // 
            // TextboxServername
            // 
            this.TextboxServername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextboxServername.Location = new System.Drawing.Point(110, 32);
            this.TextboxServername.Name = "TextboxServername";
            this.TextboxServername.Size = new System.Drawing.Size(300, 20);
            this.TextboxServername.TabIndex = 3;
            // 
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.Location = new System.Drawing.Point(3, 61);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.TabIndex = 4;
            this.labelUsername.Text = "User name:";
            // 
            // TextboxUsername
            // 
            this.TextboxUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextboxUsername.Location = new System.Drawing.Point(110, 58);
            this.TextboxUsername.Name = "TextboxUsername";
            this.TextboxUsername.Size = new System.Drawing.Size(300, 20);
            this.TextboxUsername.TabIndex = 5;
            // 
            // labelPasswort
            // 
            this.labelPasswort.AutoSize = true;
            this.labelPasswort.Location = new System.Drawing.Point(3, 87);
            this.labelPasswort.Name = "labelPasswort";
            this.labelPasswort.TabIndex = 6;
            this.labelPasswort.Text = "Password:";
            // 
            // TextboxPasswort
            // 
            this.TextboxPasswort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.TextboxPasswort.Location = new System.Drawing.Point(110, 84);
            this.TextboxPasswort.Name = "TextboxPasswort";
            this.TextboxPasswort.Size = new System.Drawing.Size(220, 20);
            this.TextboxPasswort.TabIndex = 7;
            // 
            // CheckboxPassword
            // 
            this.CheckboxPassword.AutoSize = true;
            this.CheckboxPassword.Location = new System.Drawing.Point(340, 86);
            this.CheckboxPassword.Name = "CheckboxPassword";
            this.CheckboxPassword.TabIndex = 8;
            this.CheckboxPassword.Text = "Hide";
            this.CheckboxPassword.UseVisualStyleBackColor = true;
            this.CheckboxPassword.CheckedChanged += new System.EventHandler(this.CheckboxPassword_CheckedChanged);
            // 
            // labelDirectory
            // 
            this.labelDirectory.AutoSize = true;
            this.labelDirectory.Location = new System.Drawing.Point(3, 113);
            this.labelDirectory.Name = "labelDirectory";
            this.labelDirectory.TabIndex = 9;
            this.labelDirectory.Text = "Directory:";
            // 
            // TextboxDirectory
            // 
            this.TextboxDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextboxDirectory.Location = new System.Drawing.Point(110, 110);
            this.TextboxDirectory.Name = "TextboxDirectory";
            this.TextboxDirectory.Size = new System.Drawing.Size(300, 20);
            this.TextboxDirectory.TabIndex = 10;
            // 
            // CheckboxEncryption
            // 
            this.CheckboxEncryption.AutoSize = true;
            this.CheckboxEncryption.Location = new System.Drawing.Point(110, 138);
            this.CheckboxEncryption.Name = "CheckboxEncryption";
            this.CheckboxEncryption.TabIndex = 11;
            this.CheckboxEncryption.Text = "SSL/TLS encryption";
            this.CheckboxEncryption.UseVisualStyleBackColor = true;
            // 
            // CheckboxSFTP
            // 
            this.CheckboxSFTP.AutoSize = true;
            this.CheckboxSFTP.Location = new System.Drawing.Point(260, 138);
            this.CheckboxSFTP.Name = "CheckboxSFTP";
            this.CheckboxSFTP.TabIndex = 12;
            this.CheckboxSFTP.Text = "SFTP";
            this.CheckboxSFTP.UseVisualStyleBackColor = true;
            // 
            // labelNumThreads
            // 
            this.labelNumThreads.AutoSize = true;
            this.labelNumThreads.Location = new System.Drawing.Point(3, 165);
            this.labelNumThreads.Name = "labelNumThreads";
            this.labelNumThreads.TabIndex = 13;
            this.labelNumThreads.Text = "Parallel uploads:";
            // 
            // ComboboxNumThreads
            // 
            this.ComboboxNumThreads.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboboxNumThreads.FormattingEnabled = true;
            this.ComboboxNumThreads.Location = new System.Drawing.Point(110, 162);
            this.ComboboxNumThreads.Name = "ComboboxNumThreads";
            this.ComboboxNumThreads.Size = new System.Drawing.Size(60, 21);
            this.ComboboxNumThreads.TabIndex = 14;
            // 
            // UsrCntrFTPSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.LabelProfilname);
            this.Controls.Add(this.TextboxProfilname);
            this.Controls.Add(this.labelServername);
            this.Controls.Add(this.TextboxServername);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.TextboxUsername);
            this.Controls.Add(this.CheckboxPassword);
            this.Controls.Add(this.labelPasswort);
            this.Controls.Add(this.TextboxPasswort);
            this.Controls.Add(this.labelDirectory);
            this.Controls.Add(this.TextboxDirectory);
            this.Controls.Add(this.CheckboxEncryption);
            this.Controls.Add(this.CheckboxSFTP);
            this.Controls.Add(this.labelNumThreads);
            this.Controls.Add(this.ComboboxNumThreads);
            this.Name = "UsrCntrFTPSettings";
            this.Size = new System.Drawing.Size(420, 189);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label LabelProfilname;
        public System.Windows.Forms.TextBox TextboxProfilname;
        private System.Windows.Forms.Label labelServername;
        public System.Windows.Forms.TextBox TextboxServername;
        private System.Windows.Forms.Label labelUsername;
        public System.Windows.Forms.TextBox TextboxUsername;
        public System.Windows.Forms.CheckBox CheckboxPassword;
        private System.Windows.Forms.Label labelPasswort;
        public System.Windows.Forms.TextBox TextboxPasswort;
        private System.Windows.Forms.Label labelDirectory;
        public System.Windows.Forms.TextBox TextboxDirectory;
        public System.Windows.Forms.CheckBox CheckboxEncryption;
        public System.Windows.Forms.CheckBox CheckboxSFTP;
        private System.Windows.Forms.Label labelNumThreads;
        public System.Windows.Forms.ComboBox ComboboxNumThreads;
    }
}
