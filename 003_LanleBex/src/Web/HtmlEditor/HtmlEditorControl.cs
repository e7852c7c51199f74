/*
 * Hosts a WebBrowser as an editable HTML area driven by a toolbar. The constructor loads a blank
 * page, waits for DocumentCompleted to set _loaded, then calls Init, which writes the body content
 * and switches the document into design mode. SetHtml and the New button reuse Init. Most toolbar
 * handlers forward one editing command to Document.ExecCommand, while the font-size handlers first
 * read the current size through the runtime-bound DOM document. GetHtml returns the live body
 * markup, and the Exit button closes ParentDialog when one is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanleBex.Web.HtmlEditor {
    public partial class HtmlEditorControl : UserControl {

        #region Constructors

        public HtmlEditorControl() {
            InitializeComponent();
            // In the designer no page is loaded, so the wait loop below, which depends on
            // DocumentCompleted, is skipped.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime) {
                webBrowser.Navigate("about:blank");
                // Cleared before the loop, which pumps messages with DoEvents until the
                // DocumentCompleted handler sets it. Init reads Document.Body, so it must wait for
                // the blank page to finish loading.
                _loaded = false;
                while (!_loaded) {
                    Application.DoEvents();
                }
                Init("");
            }
        }

        /// <summary>
        /// Shows or hides the image button together with its separator.
        /// </summary>
        public void ImageVisibility(bool visible) {
            sepImage.Visible = visible;
            buttonImage.Visible = visible;
        }

        /// <summary>
        /// Replaces the body markup with content and then turns on design mode; an empty string
        /// gives a blank editor.
        /// </summary>
        private void Init(string content) {
            this.webBrowser.Document.Body.InnerHtml = content;
            // Design mode is set on the COM document object (bound at runtime) and makes the whole page
            // editable.
            this.GetDomDocument().designMode = "On";
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            webBrowser.Focus();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Stored only in this field and never passed to or read from the browser; GetHtml and
        /// SetHtml are what reach the live document.
        /// </summary>
        private string _htmlContent = "";
        public string HtmlContent {
            get {
                return this._htmlContent;
            }
            set {
                this._htmlContent = value;
            }
        }
        private Form _parentDialog = null;
        public Form ParentDialog {
            get {
                return this._parentDialog;
            }
            set {
                this._parentDialog = value;
            }
        }

        #endregion

        #region Event Handlers

        private void buttonNew_Click(object sender, EventArgs e) {
            Init("");
        }

        /// <summary>
        /// Volatile so the constructor's loop rereads the flag on each pass.
        /// </summary>
        volatile bool _loaded;
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            _loaded = true;
        }

        private void buttonBold_Click(object sender, EventArgs e) {
            webBrowser.Document.ExecCommand("Bold", false, 0);
        }

        private void buttonCut_Click(object sender, EventArgs e) {
            this.webBrowser.Document.ExecCommand("Cut", false, 0);
        }

        private void buttonCopy_Click(object sender, EventArgs e) {
            this.webBrowser.Document.ExecCommand("Copy", false, 0);
        }

        private void buttonPaste_Click(object sender, EventArgs e) {
            this.webBrowser.Document.ExecCommand("Paste", false, 0);
        }

        private void buttonItalic_Click(object sender, EventArgs e) {
            this.webBrowser.Document.ExecCommand("Italic", false, 0);
        }

        private void buttonUnderline_Click(object sender, EventArgs e) {
            this.webBrowser.Document.ExecCommand("Underline", false, 0);
        }

        private void buttonStrikeThrough_Click(object sender, EventArgs e) {
            this.webBrowser.Document.ExecCommand("StrikeThrough", false, 0);
        }

        private void buttonAlignLeft_Click(object sender, EventArgs e) {
            this.webBrowser.Document.ExecCommand("JustifyLeft", false, 0);
        }

        private void buttonAlignCenter_Click(object sender, EventArgs e) {
            this.webBrowser.Document.ExecCommand("JustifyCenter", false, 0);
        }

        private void buttonAlignRight_Click(object sender, EventArgs e) {
            this.webBrowser.Document.ExecCommand("JustifyRight", false, 0);
        }

        private void buttonUnorderedList_Click(object sender, EventArgs e) {
            this.webBrowser.Document.ExecCommand("InsertUnorderedList", false, 0);
        }

        private void buttonOrderedList_Click(object sender, EventArgs e) {
            this.webBrowser.Document.ExecCommand("InsertOrderedList", false, 0);
        }

        /// <summary>
        /// With showUI true the browser shows its own prompt for the link target.
        /// </summary>
        private void buttonHyperlink_Click(object sender, EventArgs e) {
            this.webBrowser.Document.ExecCommand("CreateLink", true, 0);
        }
        private void buttonImage_Click(object sender, EventArgs e) {
            this.webBrowser.Document.ExecCommand("InsertImage", true, 0);
        }
        private void buttonExit_Click(object sender, EventArgs e) {
            if (this._parentDialog != null) this._parentDialog.Close();
        }
        /// <summary>
        /// Reads the current size and sets it one higher, e.g. 3 becomes 4. Any exception, such as
        /// from converting the runtime-bound result to int, is discarded and the size stays as it
        /// was.
        /// </summary>
        private void buttonIncFontSize_Click(object sender, EventArgs e) {
            try {
                int intSize = this.GetDomDocument().queryCommandValue("FontSize") + 1;
                webBrowser.Document.ExecCommand("FontSize", true, intSize);
            } catch { }
        }

        private void buttonDecFontSize_Click(object sender, EventArgs e) {
            try {
                int intSize = this.GetDomDocument().queryCommandValue("FontSize") - 1;
                webBrowser.Document.ExecCommand("FontSize", true, intSize);
            } catch { }
        }
        /// <summary>
        /// Cancelling the dialog changes nothing; otherwise the color is turned into a string by
        /// HtmlColors.FromColor and applied as ForeColor.
        /// </summary>
        private void buttonFontColor_Click(object sender, EventArgs e) {
            using (ColorDialog dlg = new ColorDialog()) {
                if (dlg.ShowDialog() == DialogResult.OK) {
                    String color = Logic.Web.HtmlColors.FromColor(dlg.Color);
                    webBrowser.Document.ExecCommand("ForeColor", false, color);
                }
            }
        }

        /// <summary>
        /// The MSHTML document, bound at runtime; it offers queryCommandValue and designMode, which
        /// HtmlDocument does not.
        /// </summary>
        private dynamic GetDomDocument() {
            return this.webBrowser.Document.DomDocument;
        }
        #endregion

        #region methods

        /// <summary>
        /// Returns the current body markup, including edits made in design mode.
        /// </summary>
        public String GetHtml() {
            return this.webBrowser.Document.Body.InnerHtml;
        }

        public void SetHtml(String s) {
            Init(s);
        }

        #endregion
    }
}
