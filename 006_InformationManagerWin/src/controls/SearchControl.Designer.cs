namespace InformationManagerWin.controls {
    partial class SearchControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchControl));
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnFindNext = new System.Windows.Forms.Button();
            this.btnReplaceNext = new System.Windows.Forms.Button();
            this.textBoxReplace = new System.Windows.Forms.TextBox();
            this.toolTipFindNext = new System.Windows.Forms.ToolTip(this.components);
            this.btnReplaceAll = new System.Windows.Forms.Button();
            this.btnReplaceDialog = new System.Windows.Forms.Button();
            this.toolTipReplaceNext = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipClose = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipReplaceAll = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipReplaceDialog = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // textBoxSearch
            // 
            resources.ApplyResources(this.textBoxSearch, "textBoxSearch");
            this.textBoxSearch.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxSearch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxSearch.Name = "textBoxSearch";
            this.toolTipClose.SetToolTip(this.textBoxSearch, resources.GetString("textBoxSearch.ToolTip"));
            this.toolTipReplaceNext.SetToolTip(this.textBoxSearch, resources.GetString("textBoxSearch.ToolTip1"));
            this.toolTipFindNext.SetToolTip(this.textBoxSearch, resources.GetString("textBoxSearch.ToolTip2"));
            this.toolTipReplaceAll.SetToolTip(this.textBoxSearch, resources.GetString("textBoxSearch.ToolTip3"));
            this.toolTipReplaceDialog.SetToolTip(this.textBoxSearch, resources.GetString("textBoxSearch.ToolTip4"));
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            this.textBoxSearch.Enter += new System.EventHandler(this.textBoxSearch_Enter);
            this.textBoxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSearch_KeyDown);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.ImageList = this.imageListIcons;
            this.btnClose.Name = "btnClose";
            this.toolTipReplaceAll.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.toolTipFindNext.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip1"));
            this.toolTipReplaceNext.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip2"));
            this.toolTipReplaceDialog.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip3"));
            this.toolTipClose.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip4"));
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // imageListIcons
            // 
            this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
            this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIcons.Images.SetKeyName(0, "arrow_down_16px.png");
            this.imageListIcons.Images.SetKeyName(1, "arrow_up_16px.png");
            this.imageListIcons.Images.SetKeyName(2, "replace_next.png");
            this.imageListIcons.Images.SetKeyName(3, "replace_all.png");
            this.imageListIcons.Images.SetKeyName(4, "arrow_right.png");
            this.imageListIcons.Images.SetKeyName(5, "close.png");
            // 
            // btnFindNext
            // 
            resources.ApplyResources(this.btnFindNext, "btnFindNext");
            this.btnFindNext.FlatAppearance.BorderSize = 0;
            this.btnFindNext.ImageList = this.imageListIcons;
            this.btnFindNext.Name = "btnFindNext";
            this.toolTipReplaceAll.SetToolTip(this.btnFindNext, resources.GetString("btnFindNext.ToolTip"));
            this.toolTipFindNext.SetToolTip(this.btnFindNext, resources.GetString("btnFindNext.ToolTip1"));
            this.toolTipReplaceNext.SetToolTip(this.btnFindNext, resources.GetString("btnFindNext.ToolTip2"));
            this.toolTipReplaceDialog.SetToolTip(this.btnFindNext, resources.GetString("btnFindNext.ToolTip3"));
            this.toolTipClose.SetToolTip(this.btnFindNext, resources.GetString("btnFindNext.ToolTip4"));
            this.btnFindNext.UseVisualStyleBackColor = true;
            this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
            this.btnFindNext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnFindNext_KeyDown);
            // 
            // btnReplaceNext
            // 
            resources.ApplyResources(this.btnReplaceNext, "btnReplaceNext");
            this.btnReplaceNext.FlatAppearance.BorderSize = 0;
            this.btnReplaceNext.ImageList = this.imageListIcons;
            this.btnReplaceNext.Name = "btnReplaceNext";
            this.toolTipReplaceAll.SetToolTip(this.btnReplaceNext, resources.GetString("btnReplaceNext.ToolTip"));
            this.toolTipFindNext.SetToolTip(this.btnReplaceNext, resources.GetString("btnReplaceNext.ToolTip1"));
            this.toolTipReplaceNext.SetToolTip(this.btnReplaceNext, resources.GetString("btnReplaceNext.ToolTip2"));
            this.toolTipReplaceDialog.SetToolTip(this.btnReplaceNext, resources.GetString("btnReplaceNext.ToolTip3"));
            this.toolTipClose.SetToolTip(this.btnReplaceNext, resources.GetString("btnReplaceNext.ToolTip4"));
            this.btnReplaceNext.UseVisualStyleBackColor = true;
            this.btnReplaceNext.Click += new System.EventHandler(this.btnReplaceNext_Click);
            this.btnReplaceNext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnReplaceNext_KeyDown);
            // 
            // textBoxReplace
            // 
            resources.ApplyResources(this.textBoxReplace, "textBoxReplace");
            this.textBoxReplace.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxReplace.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxReplace.Name = "textBoxReplace";
            this.toolTipClose.SetToolTip(this.textBoxReplace, resources.GetString("textBoxReplace.ToolTip"));
            this.toolTipReplaceNext.SetToolTip(this.textBoxReplace, resources.GetString("textBoxReplace.ToolTip1"));
            this.toolTipFindNext.SetToolTip(this.textBoxReplace, resources.GetString("textBoxReplace.ToolTip2"));
            this.toolTipReplaceAll.SetToolTip(this.textBoxReplace, resources.GetString("textBoxReplace.ToolTip3"));
            this.toolTipReplaceDialog.SetToolTip(this.textBoxReplace, resources.GetString("textBoxReplace.ToolTip4"));
            this.textBoxReplace.TextChanged += new System.EventHandler(this.textBoxReplace_TextChanged);
            this.textBoxReplace.Enter += new System.EventHandler(this.textBoxReplace_Enter);
            this.textBoxReplace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxReplace_KeyDown);
            // 
            // btnReplaceAll
            // 
            resources.ApplyResources(this.btnReplaceAll, "btnReplaceAll");
            this.btnReplaceAll.FlatAppearance.BorderSize = 0;
            this.btnReplaceAll.ImageList = this.imageListIcons;
            this.btnReplaceAll.Name = "btnReplaceAll";
            this.toolTipReplaceAll.SetToolTip(this.btnReplaceAll, resources.GetString("btnReplaceAll.ToolTip"));
            this.toolTipFindNext.SetToolTip(this.btnReplaceAll, resources.GetString("btnReplaceAll.ToolTip1"));
            this.toolTipReplaceNext.SetToolTip(this.btnReplaceAll, resources.GetString("btnReplaceAll.ToolTip2"));
            this.toolTipReplaceDialog.SetToolTip(this.btnReplaceAll, resources.GetString("btnReplaceAll.ToolTip3"));
            this.toolTipClose.SetToolTip(this.btnReplaceAll, resources.GetString("btnReplaceAll.ToolTip4"));
            this.btnReplaceAll.UseVisualStyleBackColor = true;
            this.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
            this.btnReplaceAll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnReplaceAll_KeyDown);
            // 
            // btnReplaceDialog
            // 
            resources.ApplyResources(this.btnReplaceDialog, "btnReplaceDialog");
            this.btnReplaceDialog.FlatAppearance.BorderSize = 0;
            this.btnReplaceDialog.ImageList = this.imageListIcons;
            this.btnReplaceDialog.Name = "btnReplaceDialog";
            this.toolTipReplaceAll.SetToolTip(this.btnReplaceDialog, resources.GetString("btnReplaceDialog.ToolTip"));
            this.toolTipFindNext.SetToolTip(this.btnReplaceDialog, resources.GetString("btnReplaceDialog.ToolTip1"));
            this.toolTipReplaceNext.SetToolTip(this.btnReplaceDialog, resources.GetString("btnReplaceDialog.ToolTip2"));
            this.toolTipReplaceDialog.SetToolTip(this.btnReplaceDialog, resources.GetString("btnReplaceDialog.ToolTip3"));
            this.toolTipClose.SetToolTip(this.btnReplaceDialog, resources.GetString("btnReplaceDialog.ToolTip4"));
            this.btnReplaceDialog.UseVisualStyleBackColor = true;
            this.btnReplaceDialog.Click += new System.EventHandler(this.btnReplaceDialog_Click);
            this.btnReplaceDialog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnReplaceDialog_KeyDown);
            // 
            // SearchControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnReplaceDialog);
            this.Controls.Add(this.btnReplaceAll);
            this.Controls.Add(this.textBoxReplace);
            this.Controls.Add(this.btnReplaceNext);
            this.Controls.Add(this.btnFindNext);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.textBoxSearch);
            this.Name = "SearchControl";
            this.toolTipReplaceNext.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolTipFindNext.SetToolTip(this, resources.GetString("$this.ToolTip1"));
            this.toolTipReplaceAll.SetToolTip(this, resources.GetString("$this.ToolTip2"));
            this.toolTipClose.SetToolTip(this, resources.GetString("$this.ToolTip3"));
            this.toolTipReplaceDialog.SetToolTip(this, resources.GetString("$this.ToolTip4"));
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchControl_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxSearch;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnFindNext;
        private System.Windows.Forms.Button btnReplaceNext;
        private System.Windows.Forms.TextBox textBoxReplace;
        private System.Windows.Forms.ToolTip toolTipFindNext;
        private System.Windows.Forms.ToolTip toolTipReplaceNext;
        private System.Windows.Forms.ToolTip toolTipClose;
        private System.Windows.Forms.Button btnReplaceAll;
        private System.Windows.Forms.ToolTip toolTipReplaceAll;
        private System.Windows.Forms.Button btnReplaceDialog;
        private System.Windows.Forms.ImageList imageListIcons;
        private System.Windows.Forms.ToolTip toolTipReplaceDialog;
    }
}
