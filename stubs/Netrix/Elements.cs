// Stand-in for the HTML editor GuruComponents.Netrix (not available): the elements of the
// document. An element stands for a piece of the editor's HTML text; changing it rewrites that
// piece.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

namespace GuruComponents.Netrix.WebEditing.Elements
{
    public enum InsertWhere { BeforeBegin, AfterBegin, BeforeEnd, AfterEnd }

    public enum LinkElementMedia { All, Screen, Print, Handheld }

    public interface IElement
    {
        string TagName { get; }
        string InnerHtml { get; set; }
        string InnerText { get; set; }
        string GetAttribute(string name);
        void SetAttribute(string name, object value);
        void RemoveAttribute(string name);
        void SetStyle(string style);
        void InsertAdjacentElement(InsertWhere where, IElement element);
    }

    public class Element : IElement
    {
        private readonly HtmlEditor _editor;
        private readonly string _name;
        /// <summary>
        /// Position of the element's start tag in the editor's text; -1 while the element is not
        /// in the document. The editor moves it along with edits before it.
        /// </summary>
        internal int _start = -1;
        /// <summary>
        /// Attributes and content while the element is not in the document; in the document
        /// they are read from the text.
        /// </summary>
        private List<KeyValuePair<string, string>> _attributes;
        private string _inner;

        internal Element(HtmlEditor editor, string name, List<KeyValuePair<string, string>> attributes, string inner)
        {
            _editor = editor;
            _name = name.ToLowerInvariant();
            _attributes = attributes ?? new List<KeyValuePair<string, string>>();
            _inner = inner ?? "";
        }

        /// <summary>
        /// The element of the right kind for a tag name.
        /// </summary>
        internal static Element Create(HtmlEditor editor, string name, List<KeyValuePair<string, string>> attributes = null, string inner = "")
        {
            switch (name.ToLowerInvariant())
            {
                case "a": return new AnchorElement(editor, attributes, inner);
                case "img": return new ImageElement(editor, attributes, inner);
                case "link": return new LinkElement(editor, attributes, inner);
                case "table": return new TableElement(editor, attributes, inner);
                case "td":
                case "th": return new TableCellElement(editor, name, attributes, inner);
                case "abbr": return new AbbreviationElement(editor, attributes, inner);
                case "figure": return new Html5.FigureElement(editor, attributes, inner);
                case "figcaption": return new Html5.FigCaptionElement(editor, attributes, inner);
                default: return new Element(editor, name, attributes, inner);
            }
        }

        /// <summary>
        /// The element that stands at the given range of the editor's text.
        /// </summary>
        internal static Element FromRange(HtmlEditor editor, ElementRange range)
        {
            Element e = Create(editor, range.Name);
            e.Attach(range.Start);
            return e;
        }

        internal HtmlEditor Editor { get { return _editor; } }

        internal void Attach(int start)
        {
            _start = start;
            _editor.Register(this);
        }

        /// <summary>
        /// Where the element stands in the text now; null when it is not in the document (or its
        /// start tag was typed over).
        /// </summary>
        internal ElementRange Range
        {
            get
            {
                if (_start < 0)
                {
                    return null;
                }
                string html = _editor.Html;
                Match m = HtmlText.Tag.Match(html, _start);
                if (!m.Success || m.Index != _start || HtmlText.IsComment(m) || HtmlText.IsEndTag(m) || !string.Equals(m.Groups[2].Value, _name, StringComparison.OrdinalIgnoreCase))
                {
                    _start = -1;
                    return null;
                }
                return HtmlText.GetRange(html, m);
            }
        }

        private List<KeyValuePair<string, string>> Attributes
        {
            get
            {
                ElementRange range = Range;
                return range == null ? _attributes : HtmlText.ParseAttributes(range.Attributes);
            }
        }

        private string EndTag { get { return HtmlText.IsVoid(_name) ? "" : "</" + _name + ">"; } }

        internal int StartTagLength { get { return HtmlText.BuildStartTag(_name, Attributes).Length; } }

        internal string Outer
        {
            get { return HtmlText.BuildStartTag(_name, Attributes) + InnerHtml + EndTag; }
        }

        /// <summary>
        /// Takes the element out of the text; it keeps its attributes and content.
        /// </summary>
        internal void Detach()
        {
            ElementRange range = Range;
            if (range != null)
            {
                _attributes = Attributes;
                _inner = InnerHtml;
                _editor.ReplaceRange(range.Start, range.End - range.Start, "");
            }
            _start = -1;
        }

        internal void Rename(string name)
        {
            ElementRange range = Range;
            if (range != null)
            {
                var attributes = Attributes;
                if (range.End > range.EndTagStart)
                {
                    _editor.ReplaceRange(range.EndTagStart, range.End - range.EndTagStart, "</" + name + ">");
                }
                _editor.ReplaceRange(range.Start, range.StartTagEnd - range.Start, HtmlText.BuildStartTag(name, attributes));
            }
            _start = -1;
        }

        /// <summary>
        /// Replaces the element by its content: first the end tag goes, then the start tag, so
        /// the caret stays where it was in the content.
        /// </summary>
        internal void Unwrap()
        {
            ElementRange range = Range;
            if (range != null)
            {
                _editor.ReplaceRange(range.EndTagStart, range.End - range.EndTagStart, "");
                _editor.ReplaceRange(range.Start, range.StartTagEnd - range.Start, "");
            }
            _start = -1;
        }

        public string TagName { get { return _name; } }

        public string InnerHtml
        {
            get
            {
                ElementRange range = Range;
                return range == null ? _inner : _editor.Html.Substring(range.StartTagEnd, range.EndTagStart - range.StartTagEnd);
            }
            set
            {
                ElementRange range = Range;
                if (range == null)
                {
                    _inner = value ?? "";
                }
                else if (!HtmlText.IsVoid(_name))
                {
                    _editor.ReplaceRange(range.StartTagEnd, range.EndTagStart - range.StartTagEnd, value ?? "");
                }
            }
        }

        public string InnerText
        {
            get { return HtmlText.ToText(InnerHtml); }
            set { InnerHtml = HtmlText.Encode(value); }
        }

        public string ID
        {
            get { return GetAttribute("id"); }
            set { SetAttribute("id", value); }
        }

        public string GetAttribute(string name)
        {
            name = name.ToLowerInvariant();
            var attributes = Attributes;
            int i = attributes.FindIndex(a => a.Key == name);
            return i < 0 ? null : attributes[i].Value ?? "";
        }

        /// <summary>
        /// A null value removes the attribute. Only the start tag is written anew.
        /// </summary>
        public void SetAttribute(string name, object value)
        {
            name = name.ToLowerInvariant();
            var attributes = Attributes;
            int i = attributes.FindIndex(a => a.Key == name);
            if (value == null)
            {
                if (i >= 0)
                {
                    attributes.RemoveAt(i);
                }
            }
            else if (i >= 0)
            {
                attributes[i] = new KeyValuePair<string, string>(name, value.ToString());
            }
            else
            {
                attributes.Add(new KeyValuePair<string, string>(name, value.ToString()));
            }

            ElementRange range = Range;
            if (range == null)
            {
                _attributes = attributes;
            }
            else
            {
                _editor.ReplaceRange(range.Start, range.StartTagEnd - range.Start, HtmlText.BuildStartTag(_name, attributes), this);
            }
        }

        public void RemoveAttribute(string name)
        {
            SetAttribute(name, null);
        }

        public void SetStyle(string style)
        {
            SetAttribute("style", string.IsNullOrEmpty(style) ? null : style);
        }

        /// <summary>
        /// Moves (or puts) the other element next to or into this one. An element that is not in
        /// the document only takes the other into its content.
        /// </summary>
        public void InsertAdjacentElement(InsertWhere where, IElement element)
        {
            var other = (Element)element;
            other.Detach();
            string text = other.Outer;
            ElementRange range = Range;
            if (range == null)
            {
                if (where == InsertWhere.AfterBegin) _inner = text + _inner;
                if (where == InsertWhere.BeforeEnd) _inner = _inner + text;
                return;
            }

            int pos;
            switch (where)
            {
                case InsertWhere.BeforeBegin: pos = range.Start; break;
                case InsertWhere.AfterBegin: pos = range.StartTagEnd; break;
                case InsertWhere.BeforeEnd: pos = range.EndTagStart; break;
                default: pos = range.End; break;
            }
            _editor.ReplaceRange(pos, 0, text);
            other.Attach(pos);
        }

        public override string ToString()
        {
            return "<" + _name.ToUpperInvariant() + ">";
        }
    }

    public class AnchorElement : Element
    {
        internal AnchorElement(HtmlEditor editor, List<KeyValuePair<string, string>> attributes, string inner) : base(editor, "a", attributes, inner) { }

        public string href { get { return GetAttribute("href"); } set { SetAttribute("href", value); } }
        public string target { get { return GetAttribute("target"); } set { SetAttribute("target", value); } }
        public string title { get { return GetAttribute("title"); } set { SetAttribute("title", value); } }
        public string rel { get { return GetAttribute("rel"); } set { SetAttribute("rel", value); } }
    }

    public class ImageElement : Element
    {
        internal ImageElement(HtmlEditor editor, List<KeyValuePair<string, string>> attributes, string inner) : base(editor, "img", attributes, inner) { }

        public string src { get { return GetAttribute("src"); } set { SetAttribute("src", value); } }
        public string alt { get { return GetAttribute("alt"); } set { SetAttribute("alt", value); } }
        public string title { get { return GetAttribute("title"); } set { SetAttribute("title", value); } }
    }

    public class LinkElement : Element
    {
        internal LinkElement(HtmlEditor editor, List<KeyValuePair<string, string>> attributes, string inner) : base(editor, "link", attributes, inner) { }

        public string rel { get { return GetAttribute("rel"); } set { SetAttribute("rel", value); } }
        public string type { get { return GetAttribute("type"); } set { SetAttribute("type", value); } }
        public string href { get { return GetAttribute("href"); } set { SetAttribute("href", value); } }

        public LinkElementMedia media
        {
            get
            {
                LinkElementMedia m;
                return Enum.TryParse(GetAttribute("media") ?? "", true, out m) ? m : LinkElementMedia.All;
            }
            set { SetAttribute("media", value.ToString().ToLowerInvariant()); }
        }
    }

    public class TableElement : Element
    {
        internal TableElement(HtmlEditor editor, List<KeyValuePair<string, string>> attributes, string inner) : base(editor, "table", attributes, inner) { }

        public string @class { get { return GetAttribute("class"); } set { SetAttribute("class", string.IsNullOrEmpty(value) ? null : value); } }

        /// <summary>
        /// The class attribute under the name web controls give it.
        /// </summary>
        public string CssClass { get { return @class; } set { @class = value; } }

        public string style { get { return GetAttribute("style"); } set { SetStyle(value); } }
    }

    public class TableCellElement : Element
    {
        internal TableCellElement(HtmlEditor editor, string name, List<KeyValuePair<string, string>> attributes, string inner) : base(editor, name, attributes, inner) { }

        /// <summary>
        /// The table the cell belongs to.
        /// </summary>
        public TableElement Table
        {
            get
            {
                ElementRange cell = Range;
                if (cell == null)
                {
                    return null;
                }
                ElementRange range = HtmlText.FindEnclosing(Editor.Html, cell.Start, n => n == "table");
                return range == null ? null : (TableElement)FromRange(Editor, range);
            }
        }

        public Color bgColor
        {
            get
            {
                string value = GetAttribute("bgcolor");
                return string.IsNullOrEmpty(value) ? Color.Empty : ColorTranslator.FromHtml(value);
            }
            set { SetAttribute("bgcolor", string.Format("#{0:X2}{1:X2}{2:X2}", value.R, value.G, value.B)); }
        }
    }

    public class AbbreviationElement : Element
    {
        internal AbbreviationElement(HtmlEditor editor, List<KeyValuePair<string, string>> attributes, string inner) : base(editor, "abbr", attributes, inner) { }

        public string title { get { return GetAttribute("title"); } set { SetAttribute("title", value); } }
    }
}

namespace GuruComponents.Netrix.WebEditing.Elements.Html5
{
    public class FigureElement : Element
    {
        internal FigureElement(HtmlEditor editor, List<KeyValuePair<string, string>> attributes, string inner) : base(editor, "figure", attributes, inner) { }

        public string role { get { return GetAttribute("role"); } set { SetAttribute("role", value); } }
    }

    public class FigCaptionElement : Element
    {
        internal FigCaptionElement(HtmlEditor editor, List<KeyValuePair<string, string>> attributes, string inner) : base(editor, "figcaption", attributes, inner) { }
    }
}
