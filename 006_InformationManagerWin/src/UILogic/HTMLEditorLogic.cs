using System;
using System.Linq;
using System.Text.RegularExpressions;
using GuruComponents.Netrix.WebEditing.Elements;

namespace InformationManagerWin.UILogic
{
    /// <summary>
    /// Formatting of the cells selected in a table of the HTML editor (NetrixHtmlEditor).
    /// </summary>
    public class HTMLEditorLogic
    {
        /// <summary>
        /// Puts the content of each selected cell into the tag (b, em, u, strike). When every
        /// cell's content already is wholly in it, the tag is taken away again, so the button
        /// works both ways as it does for text. Without a cell selection (null) nothing happens.
        /// </summary>
        public void ApplyTagToTableCellSelection(IElement[] cells, string tag)
        {
            if (cells == null || cells.Length == 0)
            {
                return;
            }

            string start = "<" + tag + ">";
            string end = "</" + tag + ">";
            var tags = new Regex("<(/?)" + Regex.Escape(tag) + @"\b[^>]*>", RegexOptions.IgnoreCase);
            // Wholly in the tag: the content starts with it and its end tag is the last thing.
            Func<string, bool> isWrapped = html =>
            {
                string content = html.Trim();
                int depth = 0;
                foreach (Match m in tags.Matches(content))
                {
                    if (m.Index == 0 && m.Groups[1].Value == "/")
                    {
                        return false;
                    }
                    depth += m.Groups[1].Value == "/" ? -1 : 1;
                    if (depth == 0)
                    {
                        return content.StartsWith(start, StringComparison.OrdinalIgnoreCase) && m.Index + m.Length == content.Length;
                    }
                }
                return false;
            };

            if (cells.All(c => isWrapped(c.InnerHtml)))
            {
                foreach (IElement cell in cells)
                {
                    string content = cell.InnerHtml.Trim();
                    cell.InnerHtml = content.Substring(start.Length, content.Length - start.Length - end.Length);
                }
            }
            else
            {
                foreach (IElement cell in cells.Where(c => !isWrapped(c.InnerHtml)))
                {
                    cell.InnerHtml = start + cell.InnerHtml + end;
                }
            }
        }

        /// <summary>
        /// Aligns the content of the cells: left, center, right or justify.
        /// </summary>
        public void ApplyAlignToCell(IElement[] cells, string align)
        {
            foreach (IElement cell in cells)
            {
                cell.SetAttribute("align", align);
            }
        }
    }
}
