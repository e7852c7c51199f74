// Stand-in for the HTML editor GuruComponents.Netrix (not available): the document, the
// selection and the document's structure, all working on the editor's HTML text.
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using GuruComponents.Netrix.Events;
using GuruComponents.Netrix.WebEditing.Elements;

namespace GuruComponents.Netrix.WebEditing
{
    public interface IDocument
    {
        /// <summary>
        /// Replaces the selection with the HTML.
        /// </summary>
        void InsertHtml(string html);

        /// <summary>
        /// As above; with select the inserted HTML is selected afterwards.
        /// </summary>
        void InsertHtml(string html, bool select);

        IElement InsertHyperlink();
        IElement InsertImage();
        IElement InsertCode();
        IElement InsertKeyboard();
        IElement InsertPreformatted();
        IElement InsertTable(int rows, int columns, string caption);
        IElement InsertFigure();
        IElement InsertFigureCaption();
        IElement InsertAbbreviation();
    }

    public interface ISelection
    {
        /// <summary>
        /// The selected HTML.
        /// </summary>
        string Html { get; }

        int Length { get; }

        event SelectionChangedEventHandler SelectionChanged;
    }

    public interface IDocumentStructure
    {
        LinkedStylesheetCollection LinkedStylesheets { get; }
    }

    internal class EditorDocument : IDocument
    {
        private readonly HtmlEditor _editor;

        public EditorDocument(HtmlEditor editor)
        {
            _editor = editor;
        }

        public void InsertHtml(string html)
        {
            InsertHtml(html, false);
        }

        public void InsertHtml(string html, bool select)
        {
            _editor.InsertHtmlAtSelection(html ?? "", select);
        }

        /// <summary>
        /// The selection becomes the text of a link without an address yet.
        /// </summary>
        public IElement InsertHyperlink()
        {
            return _editor.WrapSelection("a", "href", "");
        }

        /// <summary>
        /// An image without a source takes the place of the selection.
        /// </summary>
        public IElement InsertImage()
        {
            return _editor.WrapSelection("img", "src", "");
        }

        public IElement InsertCode()
        {
            return _editor.WrapSelection("code");
        }

        public IElement InsertKeyboard()
        {
            return _editor.WrapSelection("kbd");
        }

        public IElement InsertPreformatted()
        {
            return _editor.WrapSelection("pre");
        }

        /// <summary>
        /// A table of empty cells; the caret goes into its first cell.
        /// </summary>
        public IElement InsertTable(int rows, int columns, string caption)
        {
            var inner = new StringBuilder("\r\n");
            if (!string.IsNullOrEmpty(caption))
            {
                inner.Append("<caption>").Append(HtmlText.Encode(caption)).Append("</caption>\r\n");
            }
            for (int r = 0; r < rows; r++)
            {
                inner.Append("<tr>");
                for (int c = 0; c < columns; c++)
                {
                    inner.Append("<td>&nbsp;</td>");
                }
                inner.Append("</tr>\r\n");
            }

            int start = _editor.SelectionStart;
            _editor.InsertHtmlAtSelection("<table>" + inner + "</table>", false);
            ElementRange range = HtmlText.GetRange(_editor.Html, HtmlText.Tag.Match(_editor.Html, start));
            int firstCell = _editor.Html.IndexOf("<td>", start, StringComparison.Ordinal);
            if (firstCell >= 0 && rows > 0 && columns > 0)
            {
                _editor.Select(firstCell + "<td>".Length, 0);
            }
            return Element.FromRange(_editor, range);
        }

        public IElement InsertFigure()
        {
            return _editor.WrapSelection("figure");
        }

        public IElement InsertFigureCaption()
        {
            return _editor.WrapSelection("figcaption");
        }

        public IElement InsertAbbreviation()
        {
            return _editor.WrapSelection("abbr");
        }
    }

    internal class Selection : ISelection
    {
        private readonly HtmlEditor _editor;

        public Selection(HtmlEditor editor)
        {
            _editor = editor;
        }

        public string Html { get { return _editor.SelectedHtml; } }

        public int Length { get { return _editor.SelectionLength; } }

        public event SelectionChangedEventHandler SelectionChanged;

        internal void RaiseSelectionChanged(int start, int length)
        {
            SelectionChanged?.Invoke(_editor, new SelectionChangedEventArgs(start, length));
        }
    }

    internal class DocumentStructure : IDocumentStructure
    {
        private readonly LinkedStylesheetCollection _linkedStylesheets;

        public DocumentStructure(HtmlEditor editor)
        {
            _linkedStylesheets = new LinkedStylesheetCollection(editor);
        }

        public LinkedStylesheetCollection LinkedStylesheets { get { return _linkedStylesheets; } }
    }

    /// <summary>
    /// The style sheets the document links in its head.
    /// </summary>
    public class LinkedStylesheetCollection
    {
        private static readonly Regex _links = new Regex(@"<link\b[^>]*>", RegexOptions.IgnoreCase);

        private readonly HtmlEditor _editor;

        internal LinkedStylesheetCollection(HtmlEditor editor)
        {
            _editor = editor;
        }

        public int Count
        {
            get { return StylesheetLinks().Length; }
        }

        public void Clear()
        {
            foreach (Match m in Enumerable.Reverse(StylesheetLinks()))
            {
                _editor.ReplaceRange(m.Index, m.Length, "");
            }
        }

        /// <summary>
        /// Writes a link element (made by CreateElement("LINK")) at the end of the head, which is
        /// made when the document has none.
        /// </summary>
        public void Add(object link)
        {
            var element = (LinkElement)link;
            element.Detach();
            string html = _editor.Html;
            string text = element.Outer;
            int pos = html.IndexOf("</head", StringComparison.OrdinalIgnoreCase);
            if (pos < 0)
            {
                Match start = Regex.Match(html, @"<html\b[^>]*>", RegexOptions.IgnoreCase);
                pos = start.Success ? start.Index + start.Length : 0;
                _editor.ReplaceRange(pos, 0, "<head>" + text + "</head>");
                pos += "<head>".Length;
            }
            else
            {
                _editor.ReplaceRange(pos, 0, text);
            }
            element.Attach(pos);
        }

        private Match[] StylesheetLinks()
        {
            return _links.Matches(_editor.Html).Cast<Match>()
                .Where(m => HtmlText.ParseAttributes(m.Value.Substring(5)).Any(a => a.Key == "rel" && string.Equals(a.Value, "stylesheet", StringComparison.OrdinalIgnoreCase)))
                .ToArray();
        }
    }
}
