namespace InformationManagerWin.Generator.Bootstrap
{
    partial class AlertGenerator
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlertGenerator));
            this.labelText = new System.Windows.Forms.Label();
            this.comboType = new System.Windows.Forms.ComboBox();
            this.textText = new System.Windows.Forms.TextBox();
            this.labelType = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelText
            // 
            resources.ApplyResources(this.labelText, "labelText");
            this.labelText.Name = "labelText";
            // 
            // comboType
            // 
            resources.ApplyResources(this.comboType, "comboType");
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.FormattingEnabled = true;
            this.comboType.Items.AddRange(new object[] {
            resources.GetString("comboType.Items"),
            resources.GetString("comboType.Items1"),
            resources.GetString("comboType.Items2"),
            resources.GetString("comboType.Items3")});
            this.comboType.Name = "comboType";
            this.comboType.SelectedIndexChanged += new System.EventHandler(this.inputChanged);
            this.comboType.TextChanged += new System.EventHandler(this.inputChanged);
            // 
            // textText
            // 
            resources.ApplyResources(this.textText, "textText");
            this.textText.Name = "textText";
            this.textText.TextChanged += new System.EventHandler(this.inputChanged);
            // 
            // labelType
            // 
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.Name = "labelType";
            // 
            // AlertGenerator
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.textText);
            this.Controls.Add(this.comboType);
            this.Controls.Add(this.labelText);
            this.Name = "AlertGenerator";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.ComboBox comboType;
        private System.Windows.Forms.TextBox textText;
        private System.Windows.Forms.Label labelType;
    }
}
