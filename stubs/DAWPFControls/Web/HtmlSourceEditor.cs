// Stand-in for DAWPFControls.Web.HtmlSourceEditor of the maker's DAWPFControls library (not
// available; the original is a WPF control): a WinForms HTML source editor, a text box with a
// preview beside it. The preview page comes from the PreviewGenerator and is shown in a browser.
using System;
using System.Drawing;
using System.Windows.Forms;
using CalroTro.Web;

namespace DAWPFControls.Web
{
    public class HtmlSourceEditor : UserControl
    {
        private SplitContainer _split;
        private TextBox _textBox;
        private WebBrowser _preview;
        private Timer _previewTimer;

        public HtmlSourceEditor()
        {
            _split = new SplitContainer();
            _textBox = new TextBox();
            _preview = new WebBrowser();
            _previewTimer = new Timer();

            _textBox.Multiline = true;
            _textBox.ScrollBars = ScrollBars.Both;
            _textBox.WordWrap = false;
            _textBox.AcceptsTab = true;
            _textBox.AcceptsReturn = true;
            _textBox.Font = new Font(FontFamily.GenericMonospace, 9F);
            _textBox.Dock = DockStyle.Fill;
            _textBox.TextChanged += TextBox_TextChanged;

            _preview.Dock = DockStyle.Fill;

            _split.Dock = DockStyle.Fill;
            _split.Panel1.Controls.Add(_textBox);
            _split.Panel2.Controls.Add(_preview);

            // The preview follows the typing after a short pause instead of on every key.
            _previewTimer.Interval = 1000;
            _previewTimer.Tick += PreviewTimer_Tick;

            Controls.Add(_split);
        }

        /// <summary>
        /// Regenerates the preview by itself after the text changed.
        /// </summary>
        public bool AutoPreview { get; set; }

        /// <summary>
        /// Makes the preview page from the editor's content.
        /// </summary>
        public IPreviewGenerator PreviewGenerator { get; set; }

        public void SetContent(string content)
        {
            _textBox.Text = content;
            if (AutoPreview)
            {
                DoGeneratePreview();
            }
        }

        public string GetContent()
        {
            return _textBox.Text;
        }

        /// <summary>
        /// Inserts the text at the caret, replacing a selection.
        /// </summary>
        public void InsertText(string text)
        {
            _textBox.SelectedText = text;
            _textBox.Focus();
        }

        public void DoGeneratePreview()
        {
            _previewTimer.Enabled = false;
            if (PreviewGenerator != null)
            {
                string file = PreviewGenerator.GeneratePreview(GetContent());
                _preview.Navigate(file);
            }
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (AutoPreview)
            {
                _previewTimer.Enabled = false;
                _previewTimer.Enabled = true;
            }
        }

        private void PreviewTimer_Tick(object sender, EventArgs e)
        {
            DoGeneratePreview();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _previewTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
