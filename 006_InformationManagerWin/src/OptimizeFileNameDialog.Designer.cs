namespace InformationManagerWin
{
    partial class OptimizeFileNameDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptimizeFileNameDialog));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxOptimize = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.edtNewName = new System.Windows.Forms.TextBox();
            this.edtOldName = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBoxOptimize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBoxOptimize
            // 
            resources.ApplyResources(this.groupBoxOptimize, "groupBoxOptimize");
            this.groupBoxOptimize.Controls.Add(this.textBox1);
            this.groupBoxOptimize.Controls.Add(this.label2);
            this.groupBoxOptimize.Controls.Add(this.label1);
            this.groupBoxOptimize.Controls.Add(this.edtNewName);
            this.groupBoxOptimize.Controls.Add(this.edtOldName);
            this.groupBoxOptimize.Controls.Add(this.pictureBox1);
            this.groupBoxOptimize.Name = "groupBoxOptimize";
            this.groupBoxOptimize.TabStop = false;
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Name = "textBox1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // edtNewName
            // 
            resources.ApplyResources(this.edtNewName, "edtNewName");
            this.edtNewName.Name = "edtNewName";
            this.edtNewName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtNewName_KeyDown);
            this.edtNewName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtNewName_KeyPress);
            // 
            // edtOldName
            // 
            resources.ApplyResources(this.edtOldName, "edtOldName");
            this.edtOldName.Name = "edtOldName";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // OptimizeFileNameDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxOptimize);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptimizeFileNameDialog";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OptimizeFileNameDialog_Load);
            this.Shown += new System.EventHandler(this.OptimizeFileNameDialog_Shown);
            this.groupBoxOptimize.ResumeLayout(false);
            this.groupBoxOptimize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBoxOptimize;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox edtNewName;
        private System.Windows.Forms.TextBox edtOldName;
        private System.Windows.Forms.TextBox textBox1;
    }
}
