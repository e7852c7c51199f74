namespace InformationManagerWin.Generator.Bootstrap
{
    partial class BootstrapButtonPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BootstrapButtonPanel));
            this.textLabel = new System.Windows.Forms.TextBox();
            this.labelText = new System.Windows.Forms.Label();
            this.comboOption = new System.Windows.Forms.ComboBox();
            this.labelOption = new System.Windows.Forms.Label();
            this.labelSize = new System.Windows.Forms.Label();
            this.comboSize = new System.Windows.Forms.ComboBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.comboStatus = new System.Windows.Forms.ComboBox();
            this.labelURL = new System.Windows.Forms.Label();
            this.textURL = new System.Windows.Forms.TextBox();
            this.buttonUrl = new System.Windows.Forms.Button();
            this.labelTarget = new System.Windows.Forms.Label();
            this.comboTarget = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // textLabel
            // 
            resources.ApplyResources(this.textLabel, "textLabel");
            this.textLabel.Name = "textLabel";
            this.textLabel.TextChanged += new System.EventHandler(this.inputChangeEvent);
            // 
            // labelText
            // 
            resources.ApplyResources(this.labelText, "labelText");
            this.labelText.Name = "labelText";
            // 
            // comboOption
            // 
            resources.ApplyResources(this.comboOption, "comboOption");
            this.comboOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOption.FormattingEnabled = true;
            this.comboOption.Items.AddRange(new object[] {
            resources.GetString("comboOption.Items"),
            resources.GetString("comboOption.Items1"),
            resources.GetString("comboOption.Items2"),
            resources.GetString("comboOption.Items3"),
            resources.GetString("comboOption.Items4"),
            resources.GetString("comboOption.Items5"),
            resources.GetString("comboOption.Items6")});
            this.comboOption.Name = "comboOption";
            this.comboOption.TextChanged += new System.EventHandler(this.inputChangeEvent);
            // 
            // labelOption
            // 
            resources.ApplyResources(this.labelOption, "labelOption");
            this.labelOption.Name = "labelOption";
            // 
            // labelSize
            // 
            resources.ApplyResources(this.labelSize, "labelSize");
            this.labelSize.Name = "labelSize";
            // 
            // comboSize
            // 
            resources.ApplyResources(this.comboSize, "comboSize");
            this.comboSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSize.FormattingEnabled = true;
            this.comboSize.Items.AddRange(new object[] {
            resources.GetString("comboSize.Items"),
            resources.GetString("comboSize.Items1"),
            resources.GetString("comboSize.Items2"),
            resources.GetString("comboSize.Items3")});
            this.comboSize.Name = "comboSize";
            this.comboSize.TextChanged += new System.EventHandler(this.inputChangeEvent);
            // 
            // labelStatus
            // 
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Name = "labelStatus";
            // 
            // comboStatus
            // 
            resources.ApplyResources(this.comboStatus, "comboStatus");
            this.comboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStatus.FormattingEnabled = true;
            this.comboStatus.Items.AddRange(new object[] {
            resources.GetString("comboStatus.Items"),
            resources.GetString("comboStatus.Items1"),
            resources.GetString("comboStatus.Items2")});
            this.comboStatus.Name = "comboStatus";
            this.comboStatus.TextChanged += new System.EventHandler(this.inputChangeEvent);
            // 
            // labelURL
            // 
            resources.ApplyResources(this.labelURL, "labelURL");
            this.labelURL.Name = "labelURL";
            // 
            // textURL
            // 
            resources.ApplyResources(this.textURL, "textURL");
            this.textURL.Name = "textURL";
            this.textURL.TextChanged += new System.EventHandler(this.inputChangeEvent);
            // 
            // buttonUrl
            // 
            resources.ApplyResources(this.buttonUrl, "buttonUrl");
            this.buttonUrl.Name = "buttonUrl";
            this.buttonUrl.UseVisualStyleBackColor = true;
            this.buttonUrl.Click += new System.EventHandler(this.buttonUrl_Click);
            // 
            // labelTarget
            // 
            resources.ApplyResources(this.labelTarget, "labelTarget");
            this.labelTarget.Name = "labelTarget";
            // 
            // comboTarget
            // 
            resources.ApplyResources(this.comboTarget, "comboTarget");
            this.comboTarget.FormattingEnabled = true;
            this.comboTarget.Items.AddRange(new object[] {
            resources.GetString("comboTarget.Items"),
            resources.GetString("comboTarget.Items1"),
            resources.GetString("comboTarget.Items2"),
            resources.GetString("comboTarget.Items3")});
            this.comboTarget.Name = "comboTarget";
            this.comboTarget.SelectedIndexChanged += new System.EventHandler(this.inputChangeEvent);
            this.comboTarget.TextChanged += new System.EventHandler(this.inputChangeEvent);
            // 
            // BootstrapButtonPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboTarget);
            this.Controls.Add(this.labelTarget);
            this.Controls.Add(this.buttonUrl);
            this.Controls.Add(this.labelURL);
            this.Controls.Add(this.textURL);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.comboStatus);
            this.Controls.Add(this.labelSize);
            this.Controls.Add(this.comboSize);
            this.Controls.Add(this.labelOption);
            this.Controls.Add(this.comboOption);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.textLabel);
            this.Name = "BootstrapButtonPanel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textLabel;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.ComboBox comboOption;
        private System.Windows.Forms.Label labelOption;
        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.ComboBox comboSize;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.ComboBox comboStatus;
        private System.Windows.Forms.Label labelURL;
        private System.Windows.Forms.TextBox textURL;
        private System.Windows.Forms.Button buttonUrl;
        private System.Windows.Forms.Label labelTarget;
        private System.Windows.Forms.ComboBox comboTarget;
    }
}
