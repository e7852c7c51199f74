namespace InformationManagerWin.Generator
{
    partial class BootstrapGeneratorDlg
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BootstrapGeneratorDlg));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageButton = new System.Windows.Forms.TabPage();
            this.bootstrapButtonPanel = new InformationManagerWin.Generator.Bootstrap.BootstrapButtonPanel();
            this.tabPageAlert = new System.Windows.Forms.TabPage();
            this.alertGenerator = new InformationManagerWin.Generator.Bootstrap.AlertGenerator();
            this.tabPageWell = new System.Windows.Forms.TabPage();
            this.wellGenerator = new InformationManagerWin.Generator.Bootstrap.WellGenerator();
            this.tabPagePageHeader = new System.Windows.Forms.TabPage();
            this.pageHeader = new InformationManagerWin.Generator.Bootstrap.PageHeader();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelCode = new System.Windows.Forms.Label();
            this.labelPreview = new System.Windows.Forms.Label();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.backgroundWorkerPreview = new System.ComponentModel.BackgroundWorker();
            this.htmlEditorControl = new InformationManagerWin.controls.HtmlEditorControl();
            this.tabControl.SuspendLayout();
            this.tabPageButton.SuspendLayout();
            this.tabPageAlert.SuspendLayout();
            this.tabPageWell.SuspendLayout();
            this.tabPagePageHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageButton);
            this.tabControl.Controls.Add(this.tabPageAlert);
            this.tabControl.Controls.Add(this.tabPageWell);
            this.tabControl.Controls.Add(this.tabPagePageHeader);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageButton
            // 
            this.tabPageButton.Controls.Add(this.bootstrapButtonPanel);
            resources.ApplyResources(this.tabPageButton, "tabPageButton");
            this.tabPageButton.Name = "tabPageButton";
            this.tabPageButton.UseVisualStyleBackColor = true;
            // 
            // bootstrapButtonPanel
            // 
            this.bootstrapButtonPanel.Dialog = null;
            resources.ApplyResources(this.bootstrapButtonPanel, "bootstrapButtonPanel");
            this.bootstrapButtonPanel.Name = "bootstrapButtonPanel";
            // 
            // tabPageAlert
            // 
            this.tabPageAlert.Controls.Add(this.alertGenerator);
            resources.ApplyResources(this.tabPageAlert, "tabPageAlert");
            this.tabPageAlert.Name = "tabPageAlert";
            this.tabPageAlert.UseVisualStyleBackColor = true;
            // 
            // alertGenerator
            // 
            this.alertGenerator.Dialog = null;
            resources.ApplyResources(this.alertGenerator, "alertGenerator");
            this.alertGenerator.Name = "alertGenerator";
            // 
            // tabPageWell
            // 
            this.tabPageWell.Controls.Add(this.wellGenerator);
            resources.ApplyResources(this.tabPageWell, "tabPageWell");
            this.tabPageWell.Name = "tabPageWell";
            this.tabPageWell.UseVisualStyleBackColor = true;
            // 
            // wellGenerator
            // 
            this.wellGenerator.Dialog = null;
            resources.ApplyResources(this.wellGenerator, "wellGenerator");
            this.wellGenerator.Name = "wellGenerator";
            // 
            // tabPagePageHeader
            // 
            this.tabPagePageHeader.Controls.Add(this.pageHeader);
            resources.ApplyResources(this.tabPagePageHeader, "tabPagePageHeader");
            this.tabPagePageHeader.Name = "tabPagePageHeader";
            this.tabPagePageHeader.UseVisualStyleBackColor = true;
            // 
            // pageHeader
            // 
            this.pageHeader.Dialog = null;
            resources.ApplyResources(this.pageHeader, "pageHeader");
            this.pageHeader.Name = "pageHeader";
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
            // labelCode
            // 
            resources.ApplyResources(this.labelCode, "labelCode");
            this.labelCode.Name = "labelCode";
            // 
            // labelPreview
            // 
            resources.ApplyResources(this.labelPreview, "labelPreview");
            this.labelPreview.Name = "labelPreview";
            // 
            // webBrowser
            // 
            resources.ApplyResources(this.webBrowser, "webBrowser");
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            // 
            // backgroundWorkerPreview
            // 
            this.backgroundWorkerPreview.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPreview_DoWork);
            this.backgroundWorkerPreview.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPreview_RunWorkerCompleted);
            // 
            // htmlEditorControl
            // 
            resources.ApplyResources(this.htmlEditorControl, "htmlEditorControl");
            this.htmlEditorControl.Name = "htmlEditorControl";
            // 
            // BootstrapGeneratorDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.htmlEditorControl);
            this.Controls.Add(this.labelPreview);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.tabControl);
            this.Name = "BootstrapGeneratorDlg";
            this.tabControl.ResumeLayout(false);
            this.tabPageButton.ResumeLayout(false);
            this.tabPageAlert.ResumeLayout(false);
            this.tabPageWell.ResumeLayout(false);
            this.tabPagePageHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageButton;
        private System.Windows.Forms.TabPage tabPageAlert;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.Label labelPreview;
        private InformationManagerWin.Generator.Bootstrap.BootstrapButtonPanel bootstrapButtonPanel;
        private InformationManagerWin.controls.HtmlEditorControl htmlEditorControl;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.ComponentModel.BackgroundWorker backgroundWorkerPreview;
        private InformationManagerWin.Generator.Bootstrap.AlertGenerator alertGenerator;
        private System.Windows.Forms.TabPage tabPageWell;
        private InformationManagerWin.Generator.Bootstrap.WellGenerator wellGenerator;
        private System.Windows.Forms.TabPage tabPagePageHeader;
        private InformationManagerWin.Generator.Bootstrap.PageHeader pageHeader;
    }
}
