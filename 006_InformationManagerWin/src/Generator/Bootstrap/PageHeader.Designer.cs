namespace InformationManagerWin.Generator.Bootstrap
{
    partial class PageHeader
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.Label labelSubText;
        private System.Windows.Forms.TextBox textHeader;
        private System.Windows.Forms.TextBox textSubText;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageHeader));
			this.labelHeader = new System.Windows.Forms.Label();
			this.labelSubText = new System.Windows.Forms.Label();
			this.textHeader = new System.Windows.Forms.TextBox();
			this.textSubText = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// labelHeader
			// 
			resources.ApplyResources(this.labelHeader, "labelHeader");
			this.labelHeader.Name = "labelHeader";
			// 
			// labelSubText
			// 
			resources.ApplyResources(this.labelSubText, "labelSubText");
			this.labelSubText.Name = "labelSubText";
			// 
			// textHeader
			// 
			resources.ApplyResources(this.textHeader, "textHeader");
			this.textHeader.Name = "textHeader";
			this.textHeader.TextChanged += new System.EventHandler(this.inputChanged);
			// 
			// textSubText
			// 
			resources.ApplyResources(this.textSubText, "textSubText");
			this.textSubText.Name = "textSubText";
			this.textSubText.TextChanged += new System.EventHandler(this.inputChanged);
			// 
			// PageHeader
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textSubText);
			this.Controls.Add(this.textHeader);
			this.Controls.Add(this.labelSubText);
			this.Controls.Add(this.labelHeader);
			this.Name = "PageHeader";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
    }
}
