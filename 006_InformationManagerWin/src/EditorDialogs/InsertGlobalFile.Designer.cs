namespace InformationManagerWin.EditorDialogs
{
    partial class InsertGlobalFile
    {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBoxFile;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ImageList imageListFiles;
        private System.Windows.Forms.ListView listViewTemplateFiles;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.TextBox textPreview;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertGlobalFile));
			this.groupBoxFile = new System.Windows.Forms.GroupBox();
			this.listViewTemplateFiles = new System.Windows.Forms.ListView();
			this.imageListFiles = new System.Windows.Forms.ImageList(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cboType = new System.Windows.Forms.ComboBox();
			this.labelType = new System.Windows.Forms.Label();
			this.textPreview = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxFile.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxFile
			// 
			resources.ApplyResources(this.groupBoxFile, "groupBoxFile");
			this.groupBoxFile.Controls.Add(this.listViewTemplateFiles);
			this.groupBoxFile.Name = "groupBoxFile";
			this.groupBoxFile.TabStop = false;
			// 
			// listViewTemplateFiles
			// 
			resources.ApplyResources(this.listViewTemplateFiles, "listViewTemplateFiles");
			this.listViewTemplateFiles.LargeImageList = this.imageListFiles;
			this.listViewTemplateFiles.Name = "listViewTemplateFiles";
			this.listViewTemplateFiles.UseCompatibleStateImageBehavior = false;
			this.listViewTemplateFiles.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
			// 
			// imageListFiles
			// 
			this.imageListFiles.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			resources.ApplyResources(this.imageListFiles, "imageListFiles");
			this.imageListFiles.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.cboType);
			this.groupBox1.Controls.Add(this.labelType);
			this.groupBox1.Controls.Add(this.textPreview);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// cboType
			// 
			resources.ApplyResources(this.cboType, "cboType");
			this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboType.FormattingEnabled = true;
			this.cboType.Items.AddRange(new object[] {
            resources.GetString("cboType.Items"),
            resources.GetString("cboType.Items1"),
            resources.GetString("cboType.Items2"),
            resources.GetString("cboType.Items3")});
			this.cboType.Name = "cboType";
			this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
			// 
			// labelType
			// 
			resources.ApplyResources(this.labelType, "labelType");
			this.labelType.Name = "labelType";
			// 
			// textPreview
			// 
			resources.ApplyResources(this.textPreview, "textPreview");
			this.textPreview.Name = "textPreview";
			this.textPreview.ReadOnly = true;
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// InsertGlobalFile
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBoxFile);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InsertGlobalFile";
			this.groupBoxFile.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
