using System;
using System.Text.RegularExpressions;

namespace InformationManagerLogic.HtmlEditor
{
    /// <summary>
    /// A whole HTML page as the HTML editor holds it: everything up to and including the body's
    /// start tag, the inner HTML of the body, and everything from the body's end tag on. The
    /// code view and the preview work on the body; the head and the shell stay as they came.
    /// </summary>
    public class EditorHtmlDocument
    {
        private const string DEFAULT_START = "<html>\r\n<head>\r\n</head>\r\n<body>";
        private const string DEFAULT_END = "\r\n</body>\r\n</html>";

        private string _start = DEFAULT_START;
        private string _end = DEFAULT_END;
        private string _body = "";

        /// <summary>
        /// Inner HTML of the body.
        /// </summary>
        public string Body
        {
            get { return _body; }
            set { _body = value ?? ""; }
        }

        /// <summary>
        /// Splits a page. Text without a body start tag is taken as the body of an empty page.
        /// </summary>
        public void SetHTML(string html)
        {
            html = html ?? "";
            Match start = Regex.Match(html, @"<body\b[^>]*>", RegexOptions.IgnoreCase);
            if (!start.Success)
            {
                _start = DEFAULT_START;
                _end = DEFAULT_END;
                Body = html;
                return;
            }

            int bodyStart = start.Index + start.Length;
            int bodyEnd = html.LastIndexOf("</body", StringComparison.OrdinalIgnoreCase);
            if (bodyEnd < bodyStart)
            {
                bodyEnd = html.Length;
            }
            _start = html.Substring(0, bodyStart);
            Body = html.Substring(bodyStart, bodyEnd - bodyStart);
            _end = html.Substring(bodyEnd);
        }

        /// <summary>
        /// The page put back together with the current body.
        /// </summary>
        public string GetHTMLDocument()
        {
            return _start + _body + _end;
        }
    }
}
