namespace InformationManagerWin.EditorDialogs
{
    partial class InsertTableDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBoxSize;
        private System.Windows.Forms.Label labelRows;
        private System.Windows.Forms.NumericUpDown edtRows;
        private System.Windows.Forms.Label labelCols;
        private System.Windows.Forms.NumericUpDown edtCols;
        private System.Windows.Forms.GroupBox groupBoxCss;
        private System.Windows.Forms.CheckBox chkTable;
        private System.Windows.Forms.CheckBox chkStriped;
        private System.Windows.Forms.CheckBox chkBordered;
        private System.Windows.Forms.CheckBox chkHover;
        private System.Windows.Forms.CheckBox chkCondensed;
        private System.Windows.Forms.Label labelClasses;
        private System.Windows.Forms.TextBox textClasses;
        private System.Windows.Forms.Label labelStyle;
        private System.Windows.Forms.TextBox textStyle;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertTableDlg));
            this.groupBoxSize = new System.Windows.Forms.GroupBox();
            this.labelRows = new System.Windows.Forms.Label();
            this.edtRows = new System.Windows.Forms.NumericUpDown();
            this.labelCols = new System.Windows.Forms.Label();
            this.edtCols = new System.Windows.Forms.NumericUpDown();
            this.groupBoxCss = new System.Windows.Forms.GroupBox();
            this.chkTable = new System.Windows.Forms.CheckBox();
            this.chkStriped = new System.Windows.Forms.CheckBox();
            this.chkBordered = new System.Windows.Forms.CheckBox();
            this.chkHover = new System.Windows.Forms.CheckBox();
            this.chkCondensed = new System.Windows.Forms.CheckBox();
            this.labelClasses = new System.Windows.Forms.Label();
            this.textClasses = new System.Windows.Forms.TextBox();
            this.labelStyle = new System.Windows.Forms.Label();
            this.textStyle = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCols)).BeginInit();
            this.groupBoxCss.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSize
            // 
            resources.ApplyResources(this.groupBoxSize, "groupBoxSize");
            this.groupBoxSize.Controls.Add(this.labelRows);
            this.groupBoxSize.Controls.Add(this.edtRows);
            this.groupBoxSize.Controls.Add(this.labelCols);
            this.groupBoxSize.Controls.Add(this.edtCols);
            this.groupBoxSize.Name = "groupBoxSize";
            this.groupBoxSize.TabStop = false;
            // 
            // labelRows
            // 
            resources.ApplyResources(this.labelRows, "labelRows");
            this.labelRows.Name = "labelRows";
            // 
            // edtRows
            // 
            resources.ApplyResources(this.edtRows, "edtRows");
            this.edtRows.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.edtRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtRows.Name = "edtRows";
            this.edtRows.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.edtRows.ValueChanged += new System.EventHandler(this.InputChanged);
            // 
            // labelCols
            // 
            resources.ApplyResources(this.labelCols, "labelCols");
            this.labelCols.Name = "labelCols";
            // 
            // edtCols
            // 
            resources.ApplyResources(this.edtCols, "edtCols");
            this.edtCols.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.edtCols.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtCols.Name = "edtCols";
            this.edtCols.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.edtCols.ValueChanged += new System.EventHandler(this.InputChanged);
            // 
            // groupBoxCss
            // 
            resources.ApplyResources(this.groupBoxCss, "groupBoxCss");
            this.groupBoxCss.Controls.Add(this.chkTable);
            this.groupBoxCss.Controls.Add(this.chkStriped);
            this.groupBoxCss.Controls.Add(this.chkBordered);
            this.groupBoxCss.Controls.Add(this.chkHover);
            this.groupBoxCss.Controls.Add(this.chkCondensed);
            this.groupBoxCss.Controls.Add(this.labelClasses);
            this.groupBoxCss.Controls.Add(this.textClasses);
            this.groupBoxCss.Controls.Add(this.labelStyle);
            this.groupBoxCss.Controls.Add(this.textStyle);
            this.groupBoxCss.Name = "groupBoxCss";
            this.groupBoxCss.TabStop = false;
            // 
            // chkTable
            // 
            resources.ApplyResources(this.chkTable, "chkTable");
            this.chkTable.Name = "chkTable";
            this.chkTable.UseVisualStyleBackColor = true;
            this.chkTable.CheckedChanged += new System.EventHandler(this.InputChanged);
            // 
            // chkStriped
            // 
            resources.ApplyResources(this.chkStriped, "chkStriped");
            this.chkStriped.Name = "chkStriped";
            this.chkStriped.UseVisualStyleBackColor = true;
            this.chkStriped.CheckedChanged += new System.EventHandler(this.InputChanged);
            // 
            // chkBordered
            // 
            resources.ApplyResources(this.chkBordered, "chkBordered");
            this.chkBordered.Name = "chkBordered";
            this.chkBordered.UseVisualStyleBackColor = true;
            this.chkBordered.CheckedChanged += new System.EventHandler(this.InputChanged);
            // 
            // chkHover
            // 
            resources.ApplyResources(this.chkHover, "chkHover");
            this.chkHover.Name = "chkHover";
            this.chkHover.UseVisualStyleBackColor = true;
            this.chkHover.CheckedChanged += new System.EventHandler(this.InputChanged);
            // 
            // chkCondensed
            // 
            resources.ApplyResources(this.chkCondensed, "chkCondensed");
            this.chkCondensed.Name = "chkCondensed";
            this.chkCondensed.UseVisualStyleBackColor = true;
            this.chkCondensed.CheckedChanged += new System.EventHandler(this.InputChanged);
            // 
            // labelClasses
            // 
            resources.ApplyResources(this.labelClasses, "labelClasses");
            this.labelClasses.Name = "labelClasses";
            // 
            // textClasses
            // 
            resources.ApplyResources(this.textClasses, "textClasses");
            this.textClasses.Name = "textClasses";
            this.textClasses.TextChanged += new System.EventHandler(this.InputChanged);
            // 
            // labelStyle
            // 
            resources.ApplyResources(this.labelStyle, "labelStyle");
            this.labelStyle.Name = "labelStyle";
            // 
            // textStyle
            // 
            resources.ApplyResources(this.textStyle, "textStyle");
            this.textStyle.Name = "textStyle";
            this.textStyle.TextChanged += new System.EventHandler(this.InputChanged);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // InsertTableDlg
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupBoxSize);
            this.Controls.Add(this.groupBoxCss);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertTableDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBoxSize.ResumeLayout(false);
            this.groupBoxSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCols)).EndInit();
            this.groupBoxCss.ResumeLayout(false);
            this.groupBoxCss.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
