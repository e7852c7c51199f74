/*
 * Macro that replaces "<!--toc-->" with nested lists for the subtree below the node being
 * exported. A node gets an entry only when its source folder has an index.md, but its children are
 * still walked either way. Draft nodes are left out together with everything below them.
 */
using InformationManagerLogic.Model;
using System.IO;
using System.Text;

namespace InformationManagerLogic.Export.Macro
{
    public class TOCMacro : AExportMacro
    {
        public override string GetTag()
        {
            return "<!--toc-->";
        }

        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            // Starts with an empty base path, so links are relative to the folder of the node
            // being exported.
            string res = GenerateHtml(ref input, node, "");
            input.Replace(GetTag(), res);
        }

        private string GenerateHtml(ref StringBuilder input, DirectoryNode node, string baseLink)
        {
            // A draft starting node gives an empty TOC, so the tag is just removed.
            if (node.NodeSettings.IsDraft())
            {
                return "";
            }

            string res = "";
            res = res + "<ul>" + System.Environment.NewLine;
            foreach (var child in node.Children)
            {
                if (!child.NodeSettings.IsDraft())
                {
                    string indexFile = Path.Combine(TreeHelper.GetFullPathForNode(child), "index.md");
                    // The base path grows at each level, e.g. child "Setup" under "Guide" gives
                    // the folder "Guide/Setup/" once both names pass through
                    // FormatFileNameForExport.
                    string link = baseLink + DirectoryNode.FormatFileNameForExport(child.Label) + "/";

                    if (File.Exists(indexFile))
                    {
                        string label = child.Label;
                        // "#" signs are removed from the link text only; the folder name is still
                        // built from the full label.
                        label = label.Replace("#", "").Trim();
                        res = res + "\t<li><a href=\"" + link + "index.html\">" + label + "</a></li>" + System.Environment.NewLine;
                    }

                    if (child.Children.Count > 0)
                    {
                        res += GenerateHtml(ref input, child, link);
                    }
                }
            }
            res = res + "</ul>" + System.Environment.NewLine;
            return res;
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_TOCDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_TOC;
        }
    }
}
