namespace InformationManagerWin.EditorDialogs
{
    partial class MacroChooserComponent
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.TextBox edtDescription;
        public System.Windows.Forms.PictureBox picture;
        public System.Windows.Forms.ListBox listMacros;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
			this.edtDescription = new System.Windows.Forms.TextBox();
			this.picture = new System.Windows.Forms.PictureBox();
			this.listMacros = new System.Windows.Forms.ListBox();
			((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
			this.SuspendLayout();
			// 
			// edtDescription
			// 
			this.edtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.edtDescription.Location = new System.Drawing.Point(214, 259);
			this.edtDescription.Multiline = true;
			this.edtDescription.Name = "edtDescription";
			this.edtDescription.Size = new System.Drawing.Size(375, 86);
			this.edtDescription.TabIndex = 7;
			// 
			// picture
			// 
			this.picture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.picture.Location = new System.Drawing.Point(214, 0);
			this.picture.Name = "picture";
			this.picture.Size = new System.Drawing.Size(375, 250);
			this.picture.TabIndex = 6;
			this.picture.TabStop = false;
			// 
			// listMacros
			// 
			this.listMacros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.listMacros.FormattingEnabled = true;
			this.listMacros.Location = new System.Drawing.Point(3, 3);
			this.listMacros.Name = "listMacros";
			this.listMacros.Size = new System.Drawing.Size(205, 342);
			this.listMacros.TabIndex = 5;
			this.listMacros.SelectedIndexChanged += new System.EventHandler(this.listMacros_SelectedIndexChanged);
			this.listMacros.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listMacros_MouseDoubleClick);
			// 
			// MacroChooserComponent
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.edtDescription);
			this.Controls.Add(this.picture);
			this.Controls.Add(this.listMacros);
			this.Name = "MacroChooserComponent";
			this.Size = new System.Drawing.Size(592, 352);
			((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
    }
}
