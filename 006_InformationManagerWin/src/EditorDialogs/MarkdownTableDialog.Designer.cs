using InformationManagerLogic.Table;

namespace InformationManagerWin.EditorDialogs
{
    partial class MarkdownTableDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox groupTableProperties;
		private System.Windows.Forms.Label labelCols;
		private System.Windows.Forms.Label labelRows;
		private System.Windows.Forms.ContextMenuStrip contextMenuTable;
		private System.Windows.Forms.NumericUpDown edtCols;
		private System.Windows.Forms.NumericUpDown edtRows;
		private System.Windows.Forms.DataGridView gridContent;
		private System.Windows.Forms.Button buttonRandomData;
		private System.Windows.Forms.ToolStripMenuItem deleteRowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteColumnToolStripMenuItem;
		private System.Windows.Forms.CheckBox chkFillWithSpaces;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarkdownTableDialog));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupTableProperties = new System.Windows.Forms.GroupBox();
			this.chkFillWithSpaces = new System.Windows.Forms.CheckBox();
			this.buttonRandomData = new System.Windows.Forms.Button();
			this.edtCols = new System.Windows.Forms.NumericUpDown();
			this.edtRows = new System.Windows.Forms.NumericUpDown();
			this.labelCols = new System.Windows.Forms.Label();
			this.labelRows = new System.Windows.Forms.Label();
			this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridContent = new System.Windows.Forms.DataGridView();
			this.groupTableProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtCols)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtRows)).BeginInit();
			this.contextMenuTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridContent)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			// 
			// groupTableProperties
			// 
			resources.ApplyResources(this.groupTableProperties, "groupTableProperties");
			this.groupTableProperties.Controls.Add(this.chkFillWithSpaces);
			this.groupTableProperties.Controls.Add(this.buttonRandomData);
			this.groupTableProperties.Controls.Add(this.edtCols);
			this.groupTableProperties.Controls.Add(this.edtRows);
			this.groupTableProperties.Controls.Add(this.labelCols);
			this.groupTableProperties.Controls.Add(this.labelRows);
			this.groupTableProperties.Name = "groupTableProperties";
			this.groupTableProperties.TabStop = false;
			// 
			// chkFillWithSpaces
			// 
			resources.ApplyResources(this.chkFillWithSpaces, "chkFillWithSpaces");
			this.chkFillWithSpaces.Name = "chkFillWithSpaces";
			this.chkFillWithSpaces.UseVisualStyleBackColor = true;
			// 
			// buttonRandomData
			// 
			resources.ApplyResources(this.buttonRandomData, "buttonRandomData");
			this.buttonRandomData.Name = "buttonRandomData";
			this.buttonRandomData.UseVisualStyleBackColor = true;
			this.buttonRandomData.Click += new System.EventHandler(this.ButtonRandomData_Click);
			// 
			// edtCols
			// 
			resources.ApplyResources(this.edtCols, "edtCols");
			this.edtCols.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.edtCols.Name = "edtCols";
			this.edtCols.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.edtCols.ValueChanged += new System.EventHandler(this.ValueRowsOrColsChanged);
			// 
			// edtRows
			// 
			resources.ApplyResources(this.edtRows, "edtRows");
			this.edtRows.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.edtRows.Name = "edtRows";
			this.edtRows.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.edtRows.ValueChanged += new System.EventHandler(this.ValueRowsOrColsChanged);
			// 
			// labelCols
			// 
			resources.ApplyResources(this.labelCols, "labelCols");
			this.labelCols.Name = "labelCols";
			// 
			// labelRows
			// 
			resources.ApplyResources(this.labelRows, "labelRows");
			this.labelRows.Name = "labelRows";
			// 
			// contextMenuTable
			// 
			resources.ApplyResources(this.contextMenuTable, "contextMenuTable");
			this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteRowToolStripMenuItem,
            this.deleteColumnToolStripMenuItem});
			this.contextMenuTable.Name = "contextMenuTable";
			// 
			// deleteRowToolStripMenuItem
			// 
			resources.ApplyResources(this.deleteRowToolStripMenuItem, "deleteRowToolStripMenuItem");
			this.deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
			this.deleteRowToolStripMenuItem.Click += new System.EventHandler(this.ButtonDeleteRow_Click);
			// 
			// deleteColumnToolStripMenuItem
			// 
			resources.ApplyResources(this.deleteColumnToolStripMenuItem, "deleteColumnToolStripMenuItem");
			this.deleteColumnToolStripMenuItem.Name = "deleteColumnToolStripMenuItem";
			this.deleteColumnToolStripMenuItem.Click += new System.EventHandler(this.ButtonDeleteColumn);
			// 
			// gridContent
			// 
			resources.ApplyResources(this.gridContent, "gridContent");
			this.gridContent.AllowUserToAddRows = false;
			this.gridContent.AllowUserToDeleteRows = false;
			this.gridContent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridContent.Name = "gridContent";
			this.gridContent.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridContent_CellMouseClick);
			this.gridContent.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridContent_MouseClick);
			// 
			// TableDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridContent);
			this.Controls.Add(this.groupTableProperties);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Name = "TableDialog";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TableDialog_FormClosing);
			this.Shown += new System.EventHandler(this.TableDialog_Shown);
			this.groupTableProperties.ResumeLayout(false);
			this.groupTableProperties.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtCols)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtRows)).EndInit();
			this.contextMenuTable.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridContent)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
