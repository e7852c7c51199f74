using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanleBex.Web
{
    /// <summary>
    /// Text box for a web address (http or https). It checks the address on every change, shows
    /// an invalid one in red and raises URLTextChanged.
    /// </summary>
    public class UrlTextBox : TextBox
    {
        public event EventHandler URLTextChanged;

        public bool IsUrlValid
        {
            get { return IsValid(this.Text); }
        }

        private static bool IsValid(string text)
        {
            Uri uri;
            if (!Uri.TryCreate(text == null ? "" : text.Trim(), UriKind.Absolute, out uri))
                return false;
            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
                return false;
            // A web address names a domain: a host without a dot (or with an empty label) is
            // taken as an unfinished entry.
            string[] labels = uri.Host.Split('.');
            if (labels.Length < 2) return false;
            foreach (string label in labels)
                if (label.Length == 0) return false;
            return true;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.ForeColor = IsUrlValid ? SystemColors.WindowText : Color.Red;
            if (URLTextChanged != null)
                URLTextChanged(this, e);
        }
    }
}
