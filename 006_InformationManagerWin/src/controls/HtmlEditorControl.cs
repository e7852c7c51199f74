/*
 * A Windows Forms user control that hosts a WPF HtmlEditor through an ElementHost and wires the
 * editor up for HTML editing. At run time the constructor loads an HTML highlighting definition
 * from a file beside the application and turns on line numbers. It also hooks the editor's Paste
 * command so that a clipboard image goes through an insert dialog and becomes generated HTML at
 * the caret. Setting Logic passes the project logic on to the hosted editor.
 */
#nullable disable
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Xml;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Highlighting.Xshd;
using InformationManagerLogic;
using Utils.Observer;
using DALogic;

namespace InformationManagerWin.controls
{
    public partial class HtmlEditorControl : UserControl
    {
        /// <summary>
        /// Used only to turn the insert-image dialog's values into HTML.
        /// </summary>
        private EditorLogic _editorLogic;

        private ProjectLogic _logic;
        public ProjectLogic Logic
        {
            get
            {
                return _logic;
            }
            set
            {
                _logic = value;
                // htmlEditor exists only after InitializeComponent, so this setter works once the
                // constructor has run.
                htmlEditor.Logic = _logic;
            }
        }
        public HtmlEditorControl()
        {
            // Must come first, because every later step reads htmlEditor.
            InitializeComponent();

            _editorLogic = new EditorLogic();

            // http://stackoverflow.com/questions/263620/how-to-check-in-design-mode-if-wpf-or-formsframework-is-running
            if(LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                #region set XM syntax highlighting for xml editor

                // Load our custom highlighting definition
                using (XmlTextReader reader = new XmlTextReader(File.OpenRead(Path.Combine(GlobalFunctions.GetApplicationPath(), "syntax\\HTML-Mode.xshd"))))
                {
                    // Skipped when the designer hosts the control. At run time a missing
                    // highlighting file makes File.OpenRead throw, and construction fails.
                    htmlEditor.AvalonEditor.SyntaxHighlighting = HighlightingLoader.Load(reader, HighlightingManager.Instance);
                }

                #endregion
            }

            htmlEditor.AvalonEditor.Text = "";

            #region EnableLineNumbers
            //EnableLineNumbers
            htmlEditor.AvalonEditor.ShowLineNumbers = true;
            #endregion

            #region PasteRTF
            // Attaches the handler to the first Paste binding found and stops there. If there is
            // no such binding, paste keeps its default behaviour.
            foreach (CommandBinding x in htmlEditor.AvalonEditor.TextArea.CommandBindings.Cast<CommandBinding>())
            {
                if (x.Command == ApplicationCommands.Paste)
                {
                    x.PreviewCanExecute += pasteCommandBinding_PreviewCanExecute;
                    break;
                }
            }
            #endregion

        }
        

        private void pasteCommandBinding_PreviewCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Only acts on pastes aimed at this editor's own text area.
            if (sender == htmlEditor.AvalonEditor.TextArea)
            {
                // Text on the clipboard is not intercepted, so ordinary pastes go through
                // unchanged.
                if (System.Windows.Forms.Clipboard.ContainsImage())
                {
                    InsertImageDialog insertImageDialog = new InsertImageDialog();
                    // If the dialog is cancelled, e is left alone and the normal paste command
                    // decides what happens.
                    if (insertImageDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        string imageHTML = _editorLogic.GenerateImageHTML(insertImageDialog.FileName, insertImageDialog.AlternateText, insertImageDialog.Title, insertImageDialog.Caption);
                        InsertText(imageHTML);
                        // Reaches the project data through the ProjectLogic singleton, not through
                        // the Logic property, to tell observers the page view changed.
                        ProjectLogic.Instance.ProjectData.NotifyObservers(new Notification(Notification.Type.PageViewChanged, null));
                        // Disabling and handling the command stops the default paste, so the image
                        // is not inserted a second time.
                        e.CanExecute = false;
                        e.Handled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Insert text to Document
        /// </summary>
        /// <param name="text"></param>
        public void InsertText(string text)
        {
            // Captured before the selection is removed; the selection began at pos, so pos still
            // marks the insertion point afterwards.
            int pos = htmlEditor.AvalonEditor.SelectionStart;

            // Example: selection start 5, length 3, text "ab". Characters 5–7 are removed, "ab"
            // goes in at 5, and the caret ends at 7 with nothing selected.
            if (htmlEditor.AvalonEditor.SelectionLength > 0)
            {
                htmlEditor.AvalonEditor.Document.Remove(pos, htmlEditor.AvalonEditor.SelectionLength);
            }

            htmlEditor.AvalonEditor.Document.Insert(pos, text);
            htmlEditor.AvalonEditor.SelectionStart = pos + text.Length;
            htmlEditor.AvalonEditor.SelectionLength = 0;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer added components that need disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    partial class HtmlEditorControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// WinForms container that displays the WPF htmlEditor as its Child.
        /// </summary>
        public System.Windows.Forms.Integration.ElementHost elementHost;
        public HtmlEditor htmlEditor;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.htmlEditor = new InformationManagerWin.controls.HtmlEditor();
            this.SuspendLayout();
            // 
            // elementHost
            // 
            this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost.Location = new System.Drawing.Point(0, 0);
            this.elementHost.Name = "elementHost";
            this.elementHost.Size = new System.Drawing.Size(630, 463);
            this.elementHost.TabIndex = 1;
            this.elementHost.Text = "elementHost1";
            this.elementHost.Child = this.htmlEditor;
            // 
            // HtmlEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHost);
            this.Name = "HtmlEditorControl";
            this.Size = new System.Drawing.Size(630, 463);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
