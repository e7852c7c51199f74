using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanleBex
{
    /// <summary>
    /// Label with a fixed width that wraps its text and grows or shrinks in height to fit it.
    /// </summary>
    public class GrowLabel : Label
    {
        private bool _growing = false;

        public GrowLabel()
        {
            this.AutoSize = false;
        }

        private void ResizeLabel()
        {
            // Setting Height raises SizeChanged again; the flag stops the recursion.
            if (_growing) return;
            try
            {
                _growing = true;
                Size proposed = new Size(Math.Max(1, this.ClientSize.Width - this.Padding.Horizontal), int.MaxValue);
                Size needed = TextRenderer.MeasureText(this.Text, this.Font, proposed, TextFormatFlags.WordBreak);
                this.Height = needed.Height + this.Padding.Vertical + (this.Height - this.ClientSize.Height);
            }
            finally
            {
                _growing = false;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ResizeLabel();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            ResizeLabel();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ResizeLabel();
        }
    }
}
