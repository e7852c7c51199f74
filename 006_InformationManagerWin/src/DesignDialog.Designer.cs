namespace InformationManagerWin
{
    partial class DesignDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.listTemplates = new System.Windows.Forms.ListBox();
            this.pictureTemplate = new System.Windows.Forms.PictureBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelNavigation = new System.Windows.Forms.Label();
            this.comboNavigation = new System.Windows.Forms.ComboBox();
            this.checkBreadcrumb = new System.Windows.Forms.CheckBox();
            this.checkMenubar = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // listTemplates
            // 
            this.listTemplates.FormattingEnabled = true;
            this.listTemplates.IntegralHeight = false;
            this.listTemplates.Location = new System.Drawing.Point(12, 12);
            this.listTemplates.Name = "listTemplates";
            this.listTemplates.Size = new System.Drawing.Size(180, 262);
            this.listTemplates.TabIndex = 0;
            this.listTemplates.SelectedIndexChanged += new System.EventHandler(this.listTemplates_SelectedIndexChanged);
            // 
            // pictureTemplate
            // 
            this.pictureTemplate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureTemplate.Location = new System.Drawing.Point(204, 12);
            this.pictureTemplate.Name = "pictureTemplate";
            this.pictureTemplate.Size = new System.Drawing.Size(300, 170);
            this.pictureTemplate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureTemplate.TabIndex = 1;
            this.pictureTemplate.TabStop = false;
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(204, 188);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(300, 32);
            this.labelDescription.TabIndex = 2;
            // 
            // labelNavigation
            // 
            this.labelNavigation.AutoSize = true;
            this.labelNavigation.Location = new System.Drawing.Point(204, 229);
            this.labelNavigation.Name = "labelNavigation";
            this.labelNavigation.Size = new System.Drawing.Size(61, 13);
            this.labelNavigation.TabIndex = 3;
            this.labelNavigation.Text = "Navigation:";
            // 
            // comboNavigation
            // 
            this.comboNavigation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNavigation.FormattingEnabled = true;
            this.comboNavigation.Location = new System.Drawing.Point(284, 226);
            this.comboNavigation.Name = "comboNavigation";
            this.comboNavigation.Size = new System.Drawing.Size(220, 21);
            this.comboNavigation.TabIndex = 4;
            // 
            // checkBreadcrumb
            // 
            this.checkBreadcrumb.AutoSize = true;
            this.checkBreadcrumb.Location = new System.Drawing.Point(207, 255);
            this.checkBreadcrumb.Name = "checkBreadcrumb";
            this.checkBreadcrumb.Size = new System.Drawing.Size(82, 17);
            this.checkBreadcrumb.TabIndex = 5;
            this.checkBreadcrumb.Text = "Breadcrumb";
            this.checkBreadcrumb.UseVisualStyleBackColor = true;
            // 
            // checkMenubar
            // 
            this.checkMenubar.AutoSize = true;
            this.checkMenubar.Location = new System.Drawing.Point(330, 255);
            this.checkMenubar.Name = "checkMenubar";
            this.checkMenubar.Size = new System.Drawing.Size(71, 17);
            this.checkMenubar.TabIndex = 6;
            this.checkMenubar.Text = "Menu bar";
            this.checkMenubar.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(348, 286);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(429, 286);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // DesignDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(516, 321);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkMenubar);
            this.Controls.Add(this.checkBreadcrumb);
            this.Controls.Add(this.comboNavigation);
            this.Controls.Add(this.labelNavigation);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.pictureTemplate);
            this.Controls.Add(this.listTemplates);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DesignDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Design";
            ((System.ComponentModel.ISupportInitialize)(this.pictureTemplate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox listTemplates;
        private System.Windows.Forms.PictureBox pictureTemplate;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label labelNavigation;
        private System.Windows.Forms.ComboBox comboNavigation;
        private System.Windows.Forms.CheckBox checkBreadcrumb;
        private System.Windows.Forms.CheckBox checkMenubar;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
