namespace InformationManagerWin.Generator.Bootstrap
{
    partial class JumbotronGenerator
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
            this.labelHeading = new System.Windows.Forms.Label();
            this.textHeading = new System.Windows.Forms.TextBox();
            this.labelText = new System.Windows.Forms.Label();
            this.textText = new System.Windows.Forms.TextBox();
            this.checkBoxLink = new System.Windows.Forms.CheckBox();
            this.groupBoxLink = new System.Windows.Forms.GroupBox();
            this.comboSize = new System.Windows.Forms.ComboBox();
            this.labelSize = new System.Windows.Forms.Label();
            this.comboOption = new System.Windows.Forms.ComboBox();
            this.labelType = new System.Windows.Forms.Label();
            this.buttonUrl = new System.Windows.Forms.Button();
            this.labelLinkURL = new System.Windows.Forms.Label();
            this.labelLinkText = new System.Windows.Forms.Label();
            this.textURL = new System.Windows.Forms.TextBox();
            this.textLinkText = new System.Windows.Forms.TextBox();
            this.groupBoxLink.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelHeading
            // 
            this.labelHeading.AutoSize = true;
            this.labelHeading.Location = new System.Drawing.Point(18, 19);
            this.labelHeading.Name = "labelHeading";
            this.labelHeading.Size = new System.Drawing.Size(58, 13);
            this.labelHeading.TabIndex = 0;
            this.labelHeading.Text = "Überschrift";
            // 
            // textHeading
            // 
            this.textHeading.Location = new System.Drawing.Point(21, 35);
            this.textHeading.Name = "textHeading";
            this.textHeading.Size = new System.Drawing.Size(289, 20);
            this.textHeading.TabIndex = 1;
            this.textHeading.Text = "Überschrift";
            // 
            // labelText
            // 
            this.labelText.AutoSize = true;
            this.labelText.Location = new System.Drawing.Point(18, 69);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(28, 13);
            this.labelText.TabIndex = 2;
            this.labelText.Text = "Text";
            // 
            // textText
            // 
            this.textText.Location = new System.Drawing.Point(21, 85);
            this.textText.Multiline = true;
            this.textText.Name = "textText";
            this.textText.Size = new System.Drawing.Size(289, 95);
            this.textText.TabIndex = 3;
            this.textText.Text = "Text";
            // 
            // checkBoxLink
            // 
            this.checkBoxLink.AutoSize = true;
            this.checkBoxLink.Location = new System.Drawing.Point(331, 18);
            this.checkBoxLink.Name = "checkBoxLink";
            this.checkBoxLink.Size = new System.Drawing.Size(101, 17);
            this.checkBoxLink.TabIndex = 4;
            this.checkBoxLink.Text = "Link hinzufügen";
            this.checkBoxLink.UseVisualStyleBackColor = true;
            this.checkBoxLink.CheckedChanged += new System.EventHandler(this.checkBoxLink_CheckedChanged);
            // 
            // groupBoxLink
            // 
            this.groupBoxLink.Controls.Add(this.comboSize);
            this.groupBoxLink.Controls.Add(this.labelSize);
            this.groupBoxLink.Controls.Add(this.comboOption);
            this.groupBoxLink.Controls.Add(this.labelType);
            this.groupBoxLink.Controls.Add(this.buttonUrl);
            this.groupBoxLink.Controls.Add(this.labelLinkURL);
            this.groupBoxLink.Controls.Add(this.labelLinkText);
            this.groupBoxLink.Controls.Add(this.textURL);
            this.groupBoxLink.Controls.Add(this.textLinkText);
            this.groupBoxLink.Location = new System.Drawing.Point(331, 42);
            this.groupBoxLink.Name = "groupBoxLink";
            this.groupBoxLink.Size = new System.Drawing.Size(322, 138);
            this.groupBoxLink.TabIndex = 5;
            this.groupBoxLink.TabStop = false;
            this.groupBoxLink.Text = "Link";
            this.groupBoxLink.Visible = false;
            // 
            // comboSize
            // 
            this.comboSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSize.FormattingEnabled = true;
            this.comboSize.Items.AddRange(new object[] {
            "Standard",
            "Groß",
            "Klein",
            "Extra klein"});
            this.comboSize.Location = new System.Drawing.Point(90, 98);
            this.comboSize.Name = "comboSize";
            this.comboSize.Size = new System.Drawing.Size(121, 21);
            this.comboSize.TabIndex = 15;
            // 
            // labelSize
            // 
            this.labelSize.AutoSize = true;
            this.labelSize.Location = new System.Drawing.Point(6, 102);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(36, 13);
            this.labelSize.TabIndex = 14;
            this.labelSize.Text = "Größe";
            // 
            // comboOption
            // 
            this.comboOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOption.FormattingEnabled = true;
            this.comboOption.Items.AddRange(new object[] {
            "Default (Standard)",
            "Primary (Primär)",
            "Success (Erfolg)",
            "Info (Information)",
            "Warning (Warnung)",
            "Danger (Gefahr)",
            "Link"});
            this.comboOption.Location = new System.Drawing.Point(90, 71);
            this.comboOption.Name = "comboOption";
            this.comboOption.Size = new System.Drawing.Size(121, 21);
            this.comboOption.TabIndex = 13;
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(6, 74);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(25, 13);
            this.labelType.TabIndex = 12;
            this.labelType.Text = "Typ";
            // 
            // buttonUrl
            // 
            this.buttonUrl.Location = new System.Drawing.Point(260, 44);
            this.buttonUrl.Name = "buttonUrl";
            this.buttonUrl.Size = new System.Drawing.Size(29, 20);
            this.buttonUrl.TabIndex = 11;
            this.buttonUrl.Text = "...";
            this.buttonUrl.UseVisualStyleBackColor = true;
            this.buttonUrl.Click += new System.EventHandler(this.buttonUrl_Click);
            // 
            // labelLinkURL
            // 
            this.labelLinkURL.AutoSize = true;
            this.labelLinkURL.Location = new System.Drawing.Point(6, 48);
            this.labelLinkURL.Name = "labelLinkURL";
            this.labelLinkURL.Size = new System.Drawing.Size(52, 13);
            this.labelLinkURL.TabIndex = 5;
            this.labelLinkURL.Text = "Link-URL";
            // 
            // labelLinkText
            // 
            this.labelLinkText.AutoSize = true;
            this.labelLinkText.Location = new System.Drawing.Point(6, 22);
            this.labelLinkText.Name = "labelLinkText";
            this.labelLinkText.Size = new System.Drawing.Size(51, 13);
            this.labelLinkText.TabIndex = 4;
            this.labelLinkText.Text = "Link-Text";
            // 
            // textURL
            // 
            this.textURL.Location = new System.Drawing.Point(90, 44);
            this.textURL.Name = "textURL";
            this.textURL.Size = new System.Drawing.Size(164, 20);
            this.textURL.TabIndex = 3;
            // 
            // textLinkText
            // 
            this.textLinkText.Location = new System.Drawing.Point(90, 19);
            this.textLinkText.Name = "textLinkText";
            this.textLinkText.Size = new System.Drawing.Size(199, 20);
            this.textLinkText.TabIndex = 2;
            this.textLinkText.Text = "Link";
            // 
            // JumbotronGenerator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxLink);
            this.Controls.Add(this.checkBoxLink);
            this.Controls.Add(this.textText);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.textHeading);
            this.Controls.Add(this.labelHeading);
            this.Name = "JumbotronGenerator";
            this.Size = new System.Drawing.Size(685, 204);
            this.groupBoxLink.ResumeLayout(false);
            this.groupBoxLink.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelHeading;
        private System.Windows.Forms.TextBox textHeading;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.TextBox textText;
        private System.Windows.Forms.CheckBox checkBoxLink;
        private System.Windows.Forms.GroupBox groupBoxLink;
        private System.Windows.Forms.Label labelLinkURL;
        private System.Windows.Forms.Label labelLinkText;
        private System.Windows.Forms.TextBox textURL;
        private System.Windows.Forms.TextBox textLinkText;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Button buttonUrl;
        private System.Windows.Forms.ComboBox comboOption;
        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.ComboBox comboSize;
    }
}
