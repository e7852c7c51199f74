using System.Text.RegularExpressions;

namespace InformationManagerLogic.HtmlEditor
{
    /// <summary>
    /// Cleans the HTML the WYSIWYG editor (MSHTML) gives out before it is shown in the code view
    /// or saved.
    /// </summary>
    public class HtmlCleaner
    {
        /// <summary>
        /// MSHTML resolves relative links of a document loaded from a string against
        /// "about:blank", e.g. href="about:blank#top" or src="about:image.png".
        /// </summary>
        private static readonly Regex _aboutBlank = new Regex(@"(\s(?:href|src)\s*=\s*[""']?)about:(?:blank)?", RegexOptions.IgnoreCase);

        /// <summary>
        /// Namespace declarations such as &lt;?xml:namespace prefix = o ns = "..." /&gt; that
        /// MSHTML writes for Office markup pasted from a word processor.
        /// </summary>
        private static readonly Regex _xmlNamespace = new Regex(@"<\?xml:namespace[^>]*>", RegexOptions.IgnoreCase);

        /// <summary>
        /// Prefixed tags from the same source, e.g. &lt;o:p&gt;; their content is kept.
        /// </summary>
        private static readonly Regex _prefixedTags = new Regex(@"</?[a-z][a-z0-9]*:[a-z][a-z0-9]*\b[^>]*>", RegexOptions.IgnoreCase);

        public string Clean(string html)
        {
            if (html == null)
            {
                return "";
            }
            html = _aboutBlank.Replace(html, "$1");
            html = _xmlNamespace.Replace(html, "");
            html = _prefixedTags.Replace(html, "");
            return html;
        }
    }
}
