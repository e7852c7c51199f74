namespace InformationManagerWin.EditorDialogs
{
    partial class LinkDialog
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
            this.groupBoxPages = new System.Windows.Forms.GroupBox();
            this.treePages = new System.Windows.Forms.TreeView();
            this.groupBoxFiles = new System.Windows.Forms.GroupBox();
            this.listFiles = new System.Windows.Forms.ListBox();
            this.labelLink = new System.Windows.Forms.Label();
            this.textLink = new System.Windows.Forms.TextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textTitle = new System.Windows.Forms.TextBox();
            this.labelRel = new System.Windows.Forms.Label();
            this.comboRel = new System.Windows.Forms.ComboBox();
            this.checkBlank = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxPages.SuspendLayout();
            this.groupBoxFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPages
            // 
            this.groupBoxPages.Controls.Add(this.treePages);
            this.groupBoxPages.Location = new System.Drawing.Point(12, 12);
            this.groupBoxPages.Name = "groupBoxPages";
            this.groupBoxPages.Size = new System.Drawing.Size(260, 220);
            this.groupBoxPages.TabIndex = 0;
            this.groupBoxPages.TabStop = false;
            this.groupBoxPages.Text = "Pages of the project";
            // 
            // treePages
            // 
            this.treePages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treePages.HideSelection = false;
            this.treePages.Name = "treePages";
            this.treePages.TabIndex = 0;
            this.treePages.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treePages_AfterSelect);
            // 
            // groupBoxFiles
            // 
            this.groupBoxFiles.Controls.Add(this.listFiles);
            this.groupBoxFiles.Location = new System.Drawing.Point(280, 12);
            this.groupBoxFiles.Name = "groupBoxFiles";
            this.groupBoxFiles.Size = new System.Drawing.Size(232, 220);
            this.groupBoxFiles.TabIndex = 1;
            this.groupBoxFiles.TabStop = false;
            this.groupBoxFiles.Text = "Files of the page";
            // 
            // listFiles
            // 
            this.listFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listFiles.FormattingEnabled = true;
            this.listFiles.Name = "listFiles";
            this.listFiles.TabIndex = 0;
            this.listFiles.SelectedIndexChanged += new System.EventHandler(this.listFiles_SelectedIndexChanged);
            // 
            // labelLink
            // 
            this.labelLink.AutoSize = true;
            this.labelLink.Location = new System.Drawing.Point(12, 245);
            this.labelLink.Name = "labelLink";
            this.labelLink.TabIndex = 2;
            this.labelLink.Text = "Link (URL):";
            // 
            // textLink
            // 
            this.textLink.Location = new System.Drawing.Point(110, 242);
            this.textLink.Name = "textLink";
            this.textLink.Size = new System.Drawing.Size(402, 20);
            this.textLink.TabIndex = 3;
            this.textLink.TextChanged += new System.EventHandler(this.textLink_TextChanged);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(12, 271);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.TabIndex = 4;
            this.labelTitle.Text = "Title:";
            // 
            // textTitle
            // 
            this.textTitle.Location = new System.Drawing.Point(110, 268);
            this.textTitle.Name = "textTitle";
            this.textTitle.Size = new System.Drawing.Size(402, 20);
            this.textTitle.TabIndex = 5;
            // 
            // labelRel
            // 
            this.labelRel.AutoSize = true;
            this.labelRel.Location = new System.Drawing.Point(12, 297);
            this.labelRel.Name = "labelRel";
            this.labelRel.TabIndex = 6;
            this.labelRel.Text = "Relation (rel):";
            // 
            // comboRel
            // 
            this.comboRel.FormattingEnabled = true;
            this.comboRel.Items.AddRange(new object[] {
            "",
            "nofollow",
            "noopener",
            "noreferrer",
            "external",
            "help",
            "license"});
            this.comboRel.Location = new System.Drawing.Point(110, 294);
            this.comboRel.Name = "comboRel";
            this.comboRel.Size = new System.Drawing.Size(160, 21);
            this.comboRel.TabIndex = 7;
            // 
            // checkBlank
            // 
            this.checkBlank.AutoSize = true;
            this.checkBlank.Location = new System.Drawing.Point(280, 296);
            this.checkBlank.Name = "checkBlank";
            this.checkBlank.TabIndex = 8;
            this.checkBlank.Text = "Open in a new window";
            this.checkBlank.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(356, 330);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(437, 330);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // LinkDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(524, 365);
            this.Controls.Add(this.groupBoxPages);
            this.Controls.Add(this.groupBoxFiles);
            this.Controls.Add(this.labelLink);
            this.Controls.Add(this.textLink);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.textTitle);
            this.Controls.Add(this.labelRel);
            this.Controls.Add(this.comboRel);
            this.Controls.Add(this.checkBlank);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LinkDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert link";
            this.groupBoxPages.ResumeLayout(false);
            this.groupBoxFiles.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxPages;
        private System.Windows.Forms.TreeView treePages;
        private System.Windows.Forms.GroupBox groupBoxFiles;
        private System.Windows.Forms.ListBox listFiles;
        private System.Windows.Forms.Label labelLink;
        private System.Windows.Forms.TextBox textLink;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox textTitle;
        private System.Windows.Forms.Label labelRel;
        private System.Windows.Forms.ComboBox comboRel;
        private System.Windows.Forms.CheckBox checkBlank;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
