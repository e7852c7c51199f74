namespace InformationManagerWin
{
    partial class StartupDialog
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartupDialog));
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listLRU = new System.Windows.Forms.ListBox();
            this.buttonOpenLRU = new System.Windows.Forms.Button();
            this.contextMenuLRU = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.elementEntfernenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            this.contextMenuLRU.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.FlatAppearance.BorderSize = 0;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonLoad
            // 
            resources.ApplyResources(this.buttonLoad, "buttonLoad");
            this.buttonLoad.FlatAppearance.BorderSize = 0;
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.listLRU);
            this.groupBox1.Controls.Add(this.buttonOpenLRU);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // listLRU
            // 
            resources.ApplyResources(this.listLRU, "listLRU");
            this.listLRU.FormattingEnabled = true;
            this.listLRU.Name = "listLRU";
            this.listLRU.SelectedIndexChanged += new System.EventHandler(this.listLRU_SelectedIndexChanged);
            this.listLRU.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listLRU_KeyDown);
            this.listLRU.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listLRU_MouseDoubleClick);
            this.listLRU.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listLRU_MouseDown);
            // 
            // buttonOpenLRU
            // 
            resources.ApplyResources(this.buttonOpenLRU, "buttonOpenLRU");
            this.buttonOpenLRU.Name = "buttonOpenLRU";
            this.buttonOpenLRU.UseVisualStyleBackColor = true;
            this.buttonOpenLRU.Click += new System.EventHandler(this.buttonOpenLRU_Click);
            // 
            // contextMenuLRU
            // 
            this.contextMenuLRU.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.elementEntfernenToolStripMenuItem});
            this.contextMenuLRU.Name = "contextMenuLRU";
            resources.ApplyResources(this.contextMenuLRU, "contextMenuLRU");
            this.contextMenuLRU.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuLRU_Opening);
            // 
            // elementEntfernenToolStripMenuItem
            // 
            this.elementEntfernenToolStripMenuItem.Name = "elementEntfernenToolStripMenuItem";
            resources.ApplyResources(this.elementEntfernenToolStripMenuItem, "elementEntfernenToolStripMenuItem");
            this.elementEntfernenToolStripMenuItem.Click += new System.EventHandler(this.elementEntfernenToolStripMenuItem_Click);
            // 
            // StartupDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.buttonNew);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartupDialog";
            this.groupBox1.ResumeLayout(false);
            this.contextMenuLRU.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonOpenLRU;
        private System.Windows.Forms.ContextMenuStrip contextMenuLRU;
        private System.Windows.Forms.ToolStripMenuItem elementEntfernenToolStripMenuItem;
        private System.Windows.Forms.ListBox listLRU;
    }
}
