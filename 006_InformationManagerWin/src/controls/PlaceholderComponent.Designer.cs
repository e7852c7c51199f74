namespace InformationManagerWin.controls {
    partial class PlaceholderComponent {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaceholderComponent));
            this.textBoxPlaceholderDesc = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.placeHolderEdit = new System.Windows.Forms.ToolStripButton();
            this.placeHolderNew = new System.Windows.Forms.ToolStripButton();
            this.placeholderDelete = new System.Windows.Forms.ToolStripButton();
            this.listViewPlaceHolders = new System.Windows.Forms.ListView();
            this.colHeaderStatus = new System.Windows.Forms.ColumnHeader();
            this.colHeaderName = new System.Windows.Forms.ColumnHeader();
            this.colHeaderContent = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxPlaceholderDesc
            // 
            resources.ApplyResources(this.textBoxPlaceholderDesc, "textBoxPlaceholderDesc");
            this.textBoxPlaceholderDesc.Name = "textBoxPlaceholderDesc";
            this.textBoxPlaceholderDesc.ReadOnly = true;
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.placeHolderEdit,
            this.placeHolderNew,
            this.placeholderDelete});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // placeHolderEdit
            // 
            resources.ApplyResources(this.placeHolderEdit, "placeHolderEdit");
            this.placeHolderEdit.Name = "placeHolderEdit";
            this.placeHolderEdit.Click += new System.EventHandler(this.placeHolderEdit_Click);
            // 
            // placeHolderNew
            // 
            resources.ApplyResources(this.placeHolderNew, "placeHolderNew");
            this.placeHolderNew.Name = "placeHolderNew";
            this.placeHolderNew.Click += new System.EventHandler(this.placeHolderNew_Click);
            // 
            // placeholderDelete
            // 
            resources.ApplyResources(this.placeholderDelete, "placeholderDelete");
            this.placeholderDelete.Name = "placeholderDelete";
            this.placeholderDelete.Click += new System.EventHandler(this.placeholderDelete_Click);
            // 
            // listViewPlaceHolders
            // 
            resources.ApplyResources(this.listViewPlaceHolders, "listViewPlaceHolders");
            this.listViewPlaceHolders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHeaderStatus,
            this.colHeaderName,
            this.colHeaderContent});
            this.listViewPlaceHolders.FullRowSelect = true;
            this.listViewPlaceHolders.GridLines = true;
            this.listViewPlaceHolders.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewPlaceHolders.MultiSelect = false;
            this.listViewPlaceHolders.Name = "listViewPlaceHolders";
            this.listViewPlaceHolders.UseCompatibleStateImageBehavior = false;
            this.listViewPlaceHolders.View = System.Windows.Forms.View.Details;
            this.listViewPlaceHolders.SelectedIndexChanged += new System.EventHandler(this.listViewPlaceHolders_SelectedIndexChanged);
            this.listViewPlaceHolders.DoubleClick += new System.EventHandler(this.listViewPlaceHolders_DoubleClick);
            // 
            // colHeaderStatus
            // 
            resources.ApplyResources(this.colHeaderStatus, "colHeaderStatus");
            // 
            // colHeaderName
            // 
            resources.ApplyResources(this.colHeaderName, "colHeaderName");
            // 
            // colHeaderContent
            // 
            resources.ApplyResources(this.colHeaderContent, "colHeaderContent");
            // 
            // PlaceholderComponent
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewPlaceHolders);
            this.Controls.Add(this.textBoxPlaceholderDesc);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PlaceholderComponent";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxPlaceholderDesc;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton placeHolderEdit;
        private System.Windows.Forms.ToolStripButton placeHolderNew;
        private System.Windows.Forms.ToolStripButton placeholderDelete;
        private System.Windows.Forms.ListView listViewPlaceHolders;
        private System.Windows.Forms.ColumnHeader colHeaderStatus;
        private System.Windows.Forms.ColumnHeader colHeaderName;
        private System.Windows.Forms.ColumnHeader colHeaderContent;
    }
}
