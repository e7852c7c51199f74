using System.Text.RegularExpressions;

namespace InformationManagerLogic.HtmlEditor
{
    /// <summary>
    /// Reduces HTML to its text, e.g. for the word count.
    /// </summary>
    public class HtmlStripper
    {
        private static readonly Regex _hidden = new Regex(@"<!--.*?-->|<(script|style)\b[^>]*>.*?</\1\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// Tags that end a line or a cell; they leave a space, so the words on both sides stay
        /// apart.
        /// </summary>
        private static readonly Regex _blockTags = new Regex(@"</?(p|div|br|hr|h[1-6]|li|ul|ol|dl|dt|dd|table|tr|td|th|thead|tbody|tfoot|caption|blockquote|pre|figure|figcaption|section|article|header|footer|nav)\b[^>]*>", RegexOptions.IgnoreCase);

        private static readonly Regex _tags = new Regex(@"<[^>]*>");

        /// <summary>
        /// Removes tags, comments and the content of script and style elements. Entities stay
        /// as they are, so the result is still valid HTML text.
        /// </summary>
        public static string RemoveTags(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return "";
            }
            string text = _hidden.Replace(html, "");
            text = _blockTags.Replace(text, " ");
            return _tags.Replace(text, "");
        }
    }
}
