// Stand-in for the HTML editor GuruComponents.Netrix (not available): formatting of the
// selection, written into the HTML text as tags or (CSS formatting) as style attributes.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using GuruComponents.Netrix.WebEditing;
using GuruComponents.Netrix.WebEditing.Elements;

namespace GuruComponents.Netrix
{
    public interface ITextFormatting
    {
        void ToggleBold();
        void ToggleItalics();
        void ToggleUnderline();
        void ToggleStrikethrough();
        void ToggleSuperscript();
        void ToggleSubscript();
        void SetAlignment(Alignment alignment);
        void SetHtmlFormat(HtmlFormat format);
        void RemoveInlineFormat();
        void RemoveParagraphFormat();
        void Indent();
        void UnIndent();
        Color ForeColor { get; set; }
        Color BackColor { get; set; }

        /// <summary>
        /// The font family at the caret; "" when none is set.
        /// </summary>
        string FontName { get; }
    }

    public interface ICssTextFormatting : ITextFormatting
    {
        /// <summary>
        /// The font size at the caret; null when none is set.
        /// </summary>
        CssUnit CssFontSize { get; }

        void ApplyCssFontSize(ISelection selection, string size);
    }

    /// <summary>
    /// A CSS length such as "12px".
    /// </summary>
    public class CssUnit
    {
        public CssUnit(double value, string type)
        {
            Value = value;
            Type = type;
        }

        public double Value { get; private set; }

        public string Type { get; private set; }

        public static CssUnit Parse(string text)
        {
            Match m = Regex.Match(text ?? "", @"^\s*(-?[0-9]*\.?[0-9]+)\s*([a-z%]*)\s*$", RegexOptions.IgnoreCase);
            return m.Success ? new CssUnit(double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), m.Groups[2].Value.ToLowerInvariant()) : null;
        }
    }

    internal class TextFormatting : ICssTextFormatting
    {
        private static readonly string[] _blocks = { "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "li", "td", "th", "pre", "blockquote", "address", "caption" };
        private static readonly string[] _headings = { "h1", "h2", "h3", "h4", "h5", "h6", "pre", "address" };
        private static readonly Regex _inlineTags = new Regex(@"</?(b|strong|i|em|u|s|strike|sub|sup|span|font|big|small|mark)\b[^>]*>", RegexOptions.IgnoreCase);
        private static readonly Regex _paragraphTags = new Regex(@"</?(h[1-6]|pre|blockquote|address)\b[^>]*>", RegexOptions.IgnoreCase);
        private static readonly Regex _styleAttributes = new Regex(@"\sstyle\s*=\s*(""[^""]*""|'[^']*')", RegexOptions.IgnoreCase);

        private readonly HtmlEditor _editor;
        private readonly bool _css;

        public TextFormatting(HtmlEditor editor, bool css)
        {
            _editor = editor;
            _css = css;
        }

        public void ToggleBold() { Toggle("b", "strong"); }
        public void ToggleItalics() { Toggle("i", "em"); }
        public void ToggleUnderline() { Toggle("u"); }
        public void ToggleStrikethrough() { Toggle("strike", "s"); }
        public void ToggleSuperscript() { Toggle("sup"); }
        public void ToggleSubscript() { Toggle("sub"); }

        /// <summary>
        /// Inside such an element (over the whole selection) the element is taken away;
        /// otherwise the selection is put into one.
        /// </summary>
        private void Toggle(string name, params string[] sameNames)
        {
            var names = sameNames.Concat(new[] { name }).ToArray();
            ElementRange range = HtmlText.FindEnclosing(_editor.Html, _editor.SelectionStart, n => names.Contains(n));
            if (range != null && range.EndTagStart >= _editor.SelectionEnd)
            {
                Element.FromRange(_editor, range).Unwrap();
            }
            else
            {
                _editor.WrapSelection(name);
            }
        }

        public void SetAlignment(Alignment alignment)
        {
            string value = alignment.ToString().ToLowerInvariant();
            Element block = _editor.GetEnclosingElement(_blocks);
            if (block != null)
            {
                block.SetAttribute("align", value);
            }
            else
            {
                _editor.WrapSelection("p", "align", value);
            }
        }

        public void SetHtmlFormat(HtmlFormat format)
        {
            switch (format)
            {
                case HtmlFormat.Normal:
                    _editor.GetEnclosingElement(_headings)?.Rename("p");
                    break;
                case HtmlFormat.OrderedList:
                case HtmlFormat.UnorderedList:
                    string list = format == HtmlFormat.OrderedList ? "ol" : "ul";
                    string[] lines = Regex.Split(_editor.SelectedHtml, @"<br\s*/?>\s*|\r?\n", RegexOptions.IgnoreCase).Where(l => l.Trim() != "").ToArray();
                    if (lines.Length == 0)
                    {
                        lines = new[] { "" };
                    }
                    _editor.InsertHtmlAtSelection("<" + list + ">" + string.Concat(lines.Select(l => "<li>" + l + "</li>")) + "</" + list + ">", true);
                    break;
                default:
                    string heading = "h" + (format - HtmlFormat.Heading1 + 1);
                    Element block = _editor.GetEnclosingElement("p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "pre", "address");
                    if (block != null)
                    {
                        block.Rename(heading);
                    }
                    else
                    {
                        _editor.WrapSelection(heading);
                    }
                    break;
            }
        }

        /// <summary>
        /// Takes the character formatting out of the selection; CSS formatting also its style
        /// attributes.
        /// </summary>
        public void RemoveInlineFormat()
        {
            string html = _inlineTags.Replace(_editor.SelectedHtml, "");
            if (_css)
            {
                html = _styleAttributes.Replace(html, "");
            }
            _editor.InsertHtmlAtSelection(html, true);
        }

        public void RemoveParagraphFormat()
        {
            _editor.InsertHtmlAtSelection(_paragraphTags.Replace(_editor.SelectedHtml, ""), true);
        }

        public void Indent()
        {
            _editor.WrapSelection("blockquote");
        }

        public void UnIndent()
        {
            _editor.GetEnclosingElement("blockquote")?.Unwrap();
        }

        public Color ForeColor
        {
            get { return GetColor("color"); }
            set { SetColor("color", value); }
        }

        public Color BackColor
        {
            get { return GetColor("background-color"); }
            set { SetColor("background-color", value); }
        }

        public string FontName
        {
            get { return GetStyleAtCaret("font-family") ?? ""; }
        }

        public CssUnit CssFontSize
        {
            get { return CssUnit.Parse(GetStyleAtCaret("font-size")); }
        }

        public void ApplyCssFontSize(ISelection selection, string size)
        {
            _editor.WrapSelection("span", "style", "font-size: " + size);
        }

        private Color GetColor(string property)
        {
            string value = GetStyleAtCaret(property);
            return value == null ? Color.Empty : ColorTranslator.FromHtml(value);
        }

        /// <summary>
        /// The alpha part of the color is not written; HTML colors have none.
        /// </summary>
        private void SetColor(string property, Color color)
        {
            _editor.WrapSelection("span", "style", string.Format("{0}: #{1:X2}{2:X2}{3:X2}", property, color.R, color.G, color.B));
        }

        private string GetStyleAtCaret(string property)
        {
            ElementRange range = HtmlText.FindEnclosing(_editor.Html, _editor.SelectionStart, (n, a) => HtmlText.GetStyle(a, property) != null);
            return range == null ? null : HtmlText.GetStyle(range.Attributes, property);
        }
    }
}
