using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanleBex.Web.HtmlEditor {
    public partial class HtmlEditorControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmlEditorControl));
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.buttonNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonCut = new System.Windows.Forms.ToolStripButton();
            this.buttonCopy = new System.Windows.Forms.ToolStripButton();
            this.buttonPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonBold = new System.Windows.Forms.ToolStripButton();
            this.buttonItalic = new System.Windows.Forms.ToolStripButton();
            this.buttonUnderline = new System.Windows.Forms.ToolStripButton();
            this.buttonStrikeThrough = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonAlignLeft = new System.Windows.Forms.ToolStripButton();
            this.buttonAlignCenter = new System.Windows.Forms.ToolStripButton();
            this.buttonAlignRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonUnorderedList = new System.Windows.Forms.ToolStripButton();
            this.buttonOrderedList = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonHyperlink = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonImage = new System.Windows.Forms.ToolStripButton();
            this.sepImage = new System.Windows.Forms.ToolStripSeparator();
            this.buttonIncFontSize = new System.Windows.Forms.ToolStripButton();
            this.buttonDecFontSize = new System.Windows.Forms.ToolStripButton();
            this.buttonFontColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonExit = new System.Windows.Forms.ToolStripButton();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.toolStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripMain
            // 
            resources.ApplyResources(this.toolStripMain, "toolStripMain");
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonNew,
            this.toolStripSeparator1,
            this.buttonCut,
            this.buttonCopy,
            this.buttonPaste,
            this.toolStripSeparator2,
            this.buttonBold,
            this.buttonItalic,
            this.buttonUnderline,
            this.buttonStrikeThrough,
            this.toolStripSeparator3,
            this.buttonAlignLeft,
            this.buttonAlignCenter,
            this.buttonAlignRight,
            this.toolStripSeparator4,
            this.buttonUnorderedList,
            this.buttonOrderedList,
            this.toolStripSeparator5,
            this.buttonHyperlink,
            this.toolStripSeparator6,
            this.buttonImage,
            this.sepImage,
            this.buttonIncFontSize,
            this.buttonDecFontSize,
            this.buttonFontColor,
            this.toolStripSeparator8,
            this.buttonExit});
            this.toolStripMain.Name = "toolStripMain";
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // buttonCut
            // 
            resources.ApplyResources(this.buttonCut, "buttonCut");
            this.buttonCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonCut.Name = "buttonCut";
            this.buttonCut.Click += new System.EventHandler(this.buttonCut_Click);
            // 
            // buttonCopy
            // 
            resources.ApplyResources(this.buttonCopy, "buttonCopy");
            this.buttonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonPaste
            // 
            resources.ApplyResources(this.buttonPaste, "buttonPaste");
            this.buttonPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // buttonBold
            // 
            resources.ApplyResources(this.buttonBold, "buttonBold");
            this.buttonBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonBold.Name = "buttonBold";
            this.buttonBold.Click += new System.EventHandler(this.buttonBold_Click);
            // 
            // buttonItalic
            // 
            resources.ApplyResources(this.buttonItalic, "buttonItalic");
            this.buttonItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonItalic.Name = "buttonItalic";
            this.buttonItalic.Click += new System.EventHandler(this.buttonItalic_Click);
            // 
            // buttonUnderline
            // 
            resources.ApplyResources(this.buttonUnderline, "buttonUnderline");
            this.buttonUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonUnderline.Name = "buttonUnderline";
            this.buttonUnderline.Click += new System.EventHandler(this.buttonUnderline_Click);
            // 
            // buttonStrikeThrough
            // 
            resources.ApplyResources(this.buttonStrikeThrough, "buttonStrikeThrough");
            this.buttonStrikeThrough.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonStrikeThrough.Name = "buttonStrikeThrough";
            this.buttonStrikeThrough.Click += new System.EventHandler(this.buttonStrikeThrough_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // buttonAlignLeft
            // 
            resources.ApplyResources(this.buttonAlignLeft, "buttonAlignLeft");
            this.buttonAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonAlignLeft.Name = "buttonAlignLeft";
            this.buttonAlignLeft.Click += new System.EventHandler(this.buttonAlignLeft_Click);
            // 
            // buttonAlignCenter
            // 
            resources.ApplyResources(this.buttonAlignCenter, "buttonAlignCenter");
            this.buttonAlignCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonAlignCenter.Name = "buttonAlignCenter";
            this.buttonAlignCenter.Click += new System.EventHandler(this.buttonAlignCenter_Click);
            // 
            // buttonAlignRight
            // 
            resources.ApplyResources(this.buttonAlignRight, "buttonAlignRight");
            this.buttonAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonAlignRight.Name = "buttonAlignRight";
            this.buttonAlignRight.Click += new System.EventHandler(this.buttonAlignRight_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // buttonUnorderedList
            // 
            resources.ApplyResources(this.buttonUnorderedList, "buttonUnorderedList");
            this.buttonUnorderedList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonUnorderedList.Name = "buttonUnorderedList";
            this.buttonUnorderedList.Click += new System.EventHandler(this.buttonUnorderedList_Click);
            // 
            // buttonOrderedList
            // 
            resources.ApplyResources(this.buttonOrderedList, "buttonOrderedList");
            this.buttonOrderedList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonOrderedList.Name = "buttonOrderedList";
            this.buttonOrderedList.Click += new System.EventHandler(this.buttonOrderedList_Click);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // buttonHyperlink
            // 
            resources.ApplyResources(this.buttonHyperlink, "buttonHyperlink");
            this.buttonHyperlink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonHyperlink.Name = "buttonHyperlink";
            this.buttonHyperlink.Click += new System.EventHandler(this.buttonHyperlink_Click);
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // buttonImage
            // 
            resources.ApplyResources(this.buttonImage, "buttonImage");
            this.buttonImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonImage.Name = "buttonImage";
            this.buttonImage.Click += new System.EventHandler(this.buttonImage_Click);
            // 
            // sepImage
            // 
            resources.ApplyResources(this.sepImage, "sepImage");
            this.sepImage.Name = "sepImage";
            // 
            // buttonIncFontSize
            // 
            resources.ApplyResources(this.buttonIncFontSize, "buttonIncFontSize");
            this.buttonIncFontSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonIncFontSize.Name = "buttonIncFontSize";
            this.buttonIncFontSize.Click += new System.EventHandler(this.buttonIncFontSize_Click);
            // 
            // buttonDecFontSize
            // 
            resources.ApplyResources(this.buttonDecFontSize, "buttonDecFontSize");
            this.buttonDecFontSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonDecFontSize.Name = "buttonDecFontSize";
            this.buttonDecFontSize.Click += new System.EventHandler(this.buttonDecFontSize_Click);
            // 
            // buttonFontColor
            // 
            resources.ApplyResources(this.buttonFontColor, "buttonFontColor");
            this.buttonFontColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonFontColor.Name = "buttonFontColor";
            this.buttonFontColor.Click += new System.EventHandler(this.buttonFontColor_Click);
            // 
            // toolStripSeparator8
            // 
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // buttonExit
            // 
            resources.ApplyResources(this.buttonExit, "buttonExit");
            this.buttonExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // webBrowser
            // 
            resources.ApplyResources(this.webBrowser, "webBrowser");
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            // 
            // HtmlEditorControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.toolStripMain);
            this.Name = "HtmlEditorControl";
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton buttonNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton buttonCut;
        private System.Windows.Forms.ToolStripButton buttonCopy;
        private System.Windows.Forms.ToolStripButton buttonPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton buttonBold;
        private System.Windows.Forms.ToolStripButton buttonItalic;
        private System.Windows.Forms.ToolStripButton buttonUnderline;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton buttonAlignLeft;
        private System.Windows.Forms.ToolStripButton buttonAlignCenter;
        private System.Windows.Forms.ToolStripButton buttonAlignRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton buttonUnorderedList;
        private System.Windows.Forms.ToolStripButton buttonOrderedList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton buttonHyperlink;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton buttonImage;
        private System.Windows.Forms.ToolStripSeparator sepImage;
        private System.Windows.Forms.ToolStripButton buttonIncFontSize;
        private System.Windows.Forms.ToolStripButton buttonDecFontSize;
        private System.Windows.Forms.ToolStripButton buttonFontColor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton buttonExit;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.ToolStripButton buttonStrikeThrough;
    }
}
