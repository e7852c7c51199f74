namespace InformationManagerWin.Dialogs
{
    partial class AbbrDialog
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
            this.labelAbbreviation = new System.Windows.Forms.Label();
            this.textAbbreviation = new System.Windows.Forms.TextBox();
            this.labelFullText = new System.Windows.Forms.Label();
            this.textFullText = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelAbbreviation
            // 
            this.labelAbbreviation.AutoSize = true;
            this.labelAbbreviation.Location = new System.Drawing.Point(12, 15);
            this.labelAbbreviation.Name = "labelAbbreviation";
            this.labelAbbreviation.TabIndex = 0;
            this.labelAbbreviation.Text = "Abbreviation:";
            // 
            // textAbbreviation
            // 
            this.textAbbreviation.Location = new System.Drawing.Point(100, 12);
            this.textAbbreviation.Name = "textAbbreviation";
            this.textAbbreviation.Size = new System.Drawing.Size(272, 20);
            this.textAbbreviation.TabIndex = 1;
            this.textAbbreviation.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // labelFullText
            // 
            this.labelFullText.AutoSize = true;
            this.labelFullText.Location = new System.Drawing.Point(12, 41);
            this.labelFullText.Name = "labelFullText";
            this.labelFullText.TabIndex = 2;
            this.labelFullText.Text = "Stands for:";
            // 
            // textFullText
            // 
            this.textFullText.Location = new System.Drawing.Point(100, 38);
            this.textFullText.Name = "textFullText";
            this.textFullText.Size = new System.Drawing.Size(272, 20);
            this.textFullText.TabIndex = 3;
            this.textFullText.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(216, 72);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(297, 72);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // AbbrDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 107);
            this.Controls.Add(this.labelAbbreviation);
            this.Controls.Add(this.textAbbreviation);
            this.Controls.Add(this.labelFullText);
            this.Controls.Add(this.textFullText);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AbbrDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert abbreviation";
            this.Shown += new System.EventHandler(this.AbbrDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelAbbreviation;
        private System.Windows.Forms.TextBox textAbbreviation;
        private System.Windows.Forms.Label labelFullText;
        private System.Windows.Forms.TextBox textFullText;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
