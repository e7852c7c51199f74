namespace InformationManagerWin.EditorDialogs
{
    partial class ImageDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && picturePreview.Image != null)
            {
                picturePreview.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxImages = new System.Windows.Forms.GroupBox();
            this.listImages = new System.Windows.Forms.ListBox();
            this.picturePreview = new System.Windows.Forms.PictureBox();
            this.labelLink = new System.Windows.Forms.Label();
            this.textLink = new System.Windows.Forms.TextBox();
            this.labelAlternate = new System.Windows.Forms.Label();
            this.textAlternate = new System.Windows.Forms.TextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textTitle = new System.Windows.Forms.TextBox();
            this.labelCaption = new System.Windows.Forms.Label();
            this.textCaption = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturePreview)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxImages
            // 
            this.groupBoxImages.Controls.Add(this.listImages);
            this.groupBoxImages.Location = new System.Drawing.Point(12, 12);
            this.groupBoxImages.Name = "groupBoxImages";
            this.groupBoxImages.Size = new System.Drawing.Size(220, 200);
            this.groupBoxImages.TabIndex = 0;
            this.groupBoxImages.TabStop = false;
            this.groupBoxImages.Text = "Images of the page";
            // 
            // listImages
            // 
            this.listImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listImages.FormattingEnabled = true;
            this.listImages.Name = "listImages";
            this.listImages.TabIndex = 0;
            this.listImages.SelectedIndexChanged += new System.EventHandler(this.listImages_SelectedIndexChanged);
            // 
            // picturePreview
            // 
            this.picturePreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picturePreview.Location = new System.Drawing.Point(240, 18);
            this.picturePreview.Name = "picturePreview";
            this.picturePreview.Size = new System.Drawing.Size(272, 194);
            this.picturePreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picturePreview.TabIndex = 1;
            this.picturePreview.TabStop = false;
            // 
            // labelLink
            // 
            this.labelLink.AutoSize = true;
            this.labelLink.Location = new System.Drawing.Point(12, 225);
            this.labelLink.Name = "labelLink";
            this.labelLink.TabIndex = 2;
            this.labelLink.Text = "Image (URL):";
            // 
            // textLink
            // 
            this.textLink.Location = new System.Drawing.Point(110, 222);
            this.textLink.Name = "textLink";
            this.textLink.Size = new System.Drawing.Size(402, 20);
            this.textLink.TabIndex = 3;
            this.textLink.TextChanged += new System.EventHandler(this.textLink_TextChanged);
            // 
            // labelAlternate
            // 
            this.labelAlternate.AutoSize = true;
            this.labelAlternate.Location = new System.Drawing.Point(12, 251);
            this.labelAlternate.Name = "labelAlternate";
            this.labelAlternate.TabIndex = 4;
            this.labelAlternate.Text = "Alternate text:";
            // 
            // textAlternate
            // 
            this.textAlternate.Location = new System.Drawing.Point(110, 248);
            this.textAlternate.Name = "textAlternate";
            this.textAlternate.Size = new System.Drawing.Size(402, 20);
            this.textAlternate.TabIndex = 5;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(12, 277);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.TabIndex = 6;
            this.labelTitle.Text = "Title:";
            // 
            // textTitle
            // 
            this.textTitle.Location = new System.Drawing.Point(110, 274);
            this.textTitle.Name = "textTitle";
            this.textTitle.Size = new System.Drawing.Size(402, 20);
            this.textTitle.TabIndex = 7;
            // 
            // labelCaption
            // 
            this.labelCaption.AutoSize = true;
            this.labelCaption.Location = new System.Drawing.Point(12, 303);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.TabIndex = 8;
            this.labelCaption.Text = "Caption:";
            // 
            // textCaption
            // 
            this.textCaption.Location = new System.Drawing.Point(110, 300);
            this.textCaption.Name = "textCaption";
            this.textCaption.Size = new System.Drawing.Size(402, 20);
            this.textCaption.TabIndex = 9;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(356, 334);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(437, 334);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // ImageDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(524, 369);
            this.Controls.Add(this.groupBoxImages);
            this.Controls.Add(this.picturePreview);
            this.Controls.Add(this.labelLink);
            this.Controls.Add(this.textLink);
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
            this.Name = "ImageDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert image";
            this.groupBoxImages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picturePreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxImages;
        private System.Windows.Forms.ListBox listImages;
        private System.Windows.Forms.PictureBox picturePreview;
        private System.Windows.Forms.Label labelLink;
        private System.Windows.Forms.TextBox textLink;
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
