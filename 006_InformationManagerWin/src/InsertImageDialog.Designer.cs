namespace InformationManagerWin
{
    partial class InsertImageDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && _image != null)
            {
                _image.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pictureImage = new System.Windows.Forms.PictureBox();
            this.labelFileName = new System.Windows.Forms.Label();
            this.textFileName = new System.Windows.Forms.TextBox();
            this.labelAlternate = new System.Windows.Forms.Label();
            this.textAlternate = new System.Windows.Forms.TextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textTitle = new System.Windows.Forms.TextBox();
            this.labelCaption = new System.Windows.Forms.Label();
            this.textCaption = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureImage
            // 
            this.pictureImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureImage.Location = new System.Drawing.Point(12, 12);
            this.pictureImage.Name = "pictureImage";
            this.pictureImage.Size = new System.Drawing.Size(400, 200);
            this.pictureImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureImage.TabIndex = 0;
            this.pictureImage.TabStop = false;
            // 
            // labelFileName
            // 
            this.labelFileName.AutoSize = true;
            this.labelFileName.Location = new System.Drawing.Point(12, 225);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.TabIndex = 1;
            this.labelFileName.Text = "File name:";
            // 
            // textFileName
            // 
            this.textFileName.Location = new System.Drawing.Point(110, 222);
            this.textFileName.Name = "textFileName";
            this.textFileName.Size = new System.Drawing.Size(302, 20);
            this.textFileName.TabIndex = 2;
            // 
            // labelAlternate
            // 
            this.labelAlternate.AutoSize = true;
            this.labelAlternate.Location = new System.Drawing.Point(12, 251);
            this.labelAlternate.Name = "labelAlternate";
            this.labelAlternate.TabIndex = 3;
            this.labelAlternate.Text = "Alternate text:";
            // 
            // textAlternate
            // 
            this.textAlternate.Location = new System.Drawing.Point(110, 248);
            this.textAlternate.Name = "textAlternate";
            this.textAlternate.Size = new System.Drawing.Size(302, 20);
            this.textAlternate.TabIndex = 4;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(12, 277);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.TabIndex = 5;
            this.labelTitle.Text = "Title:";
            // 
            // textTitle
            // 
            this.textTitle.Location = new System.Drawing.Point(110, 274);
            this.textTitle.Name = "textTitle";
            this.textTitle.Size = new System.Drawing.Size(302, 20);
            this.textTitle.TabIndex = 6;
            // 
            // labelCaption
            // 
            this.labelCaption.AutoSize = true;
            this.labelCaption.Location = new System.Drawing.Point(12, 303);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.TabIndex = 7;
            this.labelCaption.Text = "Caption:";
            // 
            // textCaption
            // 
            this.textCaption.Location = new System.Drawing.Point(110, 300);
            this.textCaption.Name = "textCaption";
            this.textCaption.Size = new System.Drawing.Size(302, 20);
            this.textCaption.TabIndex = 8;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(256, 334);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(337, 334);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // InsertImageDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(424, 369);
            this.Controls.Add(this.pictureImage);
            this.Controls.Add(this.labelFileName);
            this.Controls.Add(this.textFileName);
            this.Controls.Add(this.labelAlternate);
            this.Controls.Add(this.textAlternate);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.textTitle);
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.textCaption);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertImageDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Paste image";
            ((System.ComponentModel.ISupportInitialize)(this.pictureImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureImage;
        private System.Windows.Forms.Label labelFileName;
        private System.Windows.Forms.TextBox textFileName;
        private System.Windows.Forms.Label labelAlternate;
        private System.Windows.Forms.TextBox textAlternate;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox textTitle;
        private System.Windows.Forms.Label labelCaption;
        private System.Windows.Forms.TextBox textCaption;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
