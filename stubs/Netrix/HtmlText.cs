// Stand-in for the HTML editor GuruComponents.Netrix (not available): helpers that find tags and
// elements in the HTML text the stand-in keeps.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace GuruComponents.Netrix
{
    /// <summary>
    /// Where an element stands in the text: [Start, StartTagEnd) is its start tag,
    /// [EndTagStart, End) its end tag (empty for void or unclosed elements).
    /// </summary>
    internal class ElementRange
    {
        public string Name;
        public string Attributes;
        public int Start;
        public int StartTagEnd;
        public int EndTagStart;
        public int End;
    }

    internal static class HtmlText
    {
        /// <summary>
        /// A comment, or a start or end tag (group 1: "/", 2: name, 3: attributes, 4: "/").
        /// </summary>
        public static readonly Regex Tag = new Regex(@"<!--.*?-->|<(/?)([a-zA-Z][a-zA-Z0-9:-]*)((?:[^>""']|""[^""]*""|'[^']*')*?)(/?)>", RegexOptions.Singleline);

        private static readonly Regex _attribute = new Regex(@"([^\s=/""'>]+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s""'>]+)))?");

        private static readonly HashSet<string> _void = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "area", "base", "br", "col", "embed", "hr", "img", "input", "link", "meta", "param", "source", "track", "wbr"
        };

        public static bool IsVoid(string name)
        {
            return _void.Contains(name);
        }

        public static bool IsComment(Match m)
        {
            return !m.Groups[2].Success;
        }

        public static bool IsEndTag(Match m)
        {
            return m.Groups[1].Value == "/";
        }

        public static bool IsOpening(Match m)
        {
            return !IsComment(m) && !IsEndTag(m) && m.Groups[4].Value != "/" && !IsVoid(m.Groups[2].Value);
        }

        /// <summary>
        /// The innermost element around pos (a position between characters) whose name the
        /// filter accepts; null when there is none.
        /// </summary>
        public static ElementRange FindEnclosing(string html, int pos, Func<string, bool> filter)
        {
            return FindEnclosing(html, pos, (name, attributes) => filter(name));
        }

        /// <summary>
        /// As above, with a filter that also sees the attributes as written.
        /// </summary>
        public static ElementRange FindEnclosing(string html, int pos, Func<string, string, bool> filter)
        {
            var open = new List<Match>();
            foreach (Match m in Tag.Matches(html))
            {
                if (m.Index + m.Length > pos)
                {
                    break;
                }
                if (IsComment(m))
                {
                    continue;
                }
                string name = m.Groups[2].Value;
                if (IsEndTag(m))
                {
                    int i = open.FindLastIndex(o => string.Equals(o.Groups[2].Value, name, StringComparison.OrdinalIgnoreCase));
                    if (i >= 0)
                    {
                        open.RemoveRange(i, open.Count - i);
                    }
                }
                else if (IsOpening(m))
                {
                    open.Add(m);
                }
            }

            for (int i = open.Count - 1; i >= 0; i--)
            {
                string name = open[i].Groups[2].Value.ToLowerInvariant();
                if (filter(name, open[i].Groups[3].Value))
                {
                    return GetRange(html, open[i]);
                }
            }
            return null;
        }

        /// <summary>
        /// The element that starts with the given start tag, up to its matching end tag.
        /// </summary>
        public static ElementRange GetRange(string html, Match startTag)
        {
            var range = new ElementRange
            {
                Name = startTag.Groups[2].Value.ToLowerInvariant(),
                Attributes = startTag.Groups[3].Value,
                Start = startTag.Index,
                StartTagEnd = startTag.Index + startTag.Length,
            };
            range.EndTagStart = range.End = range.StartTagEnd;
            if (!IsOpening(startTag))
            {
                return range;
            }

            int depth = 0;
            Match m = Tag.Match(html, range.StartTagEnd);
            for (; m.Success; m = m.NextMatch())
            {
                if (IsComment(m) || !string.Equals(m.Groups[2].Value, range.Name, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                if (IsEndTag(m))
                {
                    if (depth == 0)
                    {
                        range.EndTagStart = m.Index;
                        range.End = m.Index + m.Length;
                        return range;
                    }
                    depth--;
                }
                else if (IsOpening(m))
                {
                    depth++;
                }
            }
            // Unclosed: it runs to the end of the text.
            range.EndTagStart = range.End = html.Length;
            return range;
        }

        public static List<KeyValuePair<string, string>> ParseAttributes(string text)
        {
            var result = new List<KeyValuePair<string, string>>();
            foreach (Match m in _attribute.Matches(text ?? ""))
            {
                string value = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Success ? m.Groups[4].Value : null;
                result.Add(new KeyValuePair<string, string>(m.Groups[1].Value.ToLowerInvariant(), value == null ? null : WebUtility.HtmlDecode(value)));
            }
            return result;
        }

        /// <summary>
        /// The value of one property in the style attribute of an attribute text; null when it is
        /// not set.
        /// </summary>
        public static string GetStyle(string attributes, string property)
        {
            foreach (var a in ParseAttributes(attributes))
            {
                if (a.Key == "style" && a.Value != null)
                {
                    Match m = Regex.Match(a.Value, @"(?:^|;)\s*" + Regex.Escape(property) + @"\s*:\s*([^;]+)", RegexOptions.IgnoreCase);
                    if (m.Success)
                    {
                        return m.Groups[1].Value.Trim();
                    }
                }
            }
            return null;
        }

        public static string BuildStartTag(string name, List<KeyValuePair<string, string>> attributes)
        {
            var sb = new StringBuilder("<" + name);
            foreach (var a in attributes)
            {
                sb.Append(' ').Append(a.Key);
                if (a.Value != null)
                {
                    sb.Append("=\"").Append(a.Value.Replace("&", "&amp;").Replace("\"", "&quot;")).Append('"');
                }
            }
            return sb.Append('>').ToString();
        }

        /// <summary>
        /// Text as it stands in HTML: only the characters that would start markup are escaped.
        /// </summary>
        public static string Encode(string text)
        {
            return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        public static string ToText(string html)
        {
            return WebUtility.HtmlDecode(Tag.Replace(html ?? "", ""));
        }

        /// <summary>
        /// The ranges of all tags and comments, so that searches can skip them.
        /// </summary>
        public static List<Tuple<int, int>> GetTagRanges(string html)
        {
            var result = new List<Tuple<int, int>>();
            foreach (Match m in Tag.Matches(html))
            {
                result.Add(Tuple.Create(m.Index, m.Index + m.Length));
            }
            return result;
        }
    }
}
