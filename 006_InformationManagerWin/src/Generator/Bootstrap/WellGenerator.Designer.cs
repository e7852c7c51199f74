namespace InformationManagerWin.Generator.Bootstrap
{
    partial class WellGenerator
    {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.TextBox textText;
        private System.Windows.Forms.ComboBox comboSize;
        private System.Windows.Forms.Label labelText;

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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WellGenerator));
			this.labelSize = new System.Windows.Forms.Label();
			this.textText = new System.Windows.Forms.TextBox();
			this.comboSize = new System.Windows.Forms.ComboBox();
			this.labelText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelSize
			// 
			resources.ApplyResources(this.labelSize, "labelSize");
			this.labelSize.Name = "labelSize";
			// 
			// textText
			// 
			resources.ApplyResources(this.textText, "textText");
			this.textText.Name = "textText";
			this.textText.TextChanged += new System.EventHandler(this.inputChanged);
			// 
			// comboSize
			// 
			resources.ApplyResources(this.comboSize, "comboSize");
			this.comboSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSize.FormattingEnabled = true;
			this.comboSize.Items.AddRange(new object[] {
            resources.GetString("comboSize.Items"),
            resources.GetString("comboSize.Items1"),
            resources.GetString("comboSize.Items2")});
			this.comboSize.Name = "comboSize";
			this.comboSize.SelectedIndexChanged += new System.EventHandler(this.inputChanged);
			this.comboSize.TextChanged += new System.EventHandler(this.inputChanged);
			// 
			// labelText
			// 
			resources.ApplyResources(this.labelText, "labelText");
			this.labelText.Name = "labelText";
			// 
			// WellGenerator
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelSize);
			this.Controls.Add(this.textText);
			this.Controls.Add(this.comboSize);
			this.Controls.Add(this.labelText);
			this.Name = "WellGenerator";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
