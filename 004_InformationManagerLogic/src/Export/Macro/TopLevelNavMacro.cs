/*
 * Macro that replaces "<!--toplevelnavbar-->" with a stacked Bootstrap pill list of the project's
 * non-draft top-level nodes. Each entry links to that node's index.html, relative to the page
 * being exported.
 */
using InformationManagerLogic.Model;
using System.Text;

namespace InformationManagerLogic.Export.Macro
{
    public class TopLevelNavMacro : AExportMacro
    {
        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            StringBuilder res = new StringBuilder();
            res.AppendLine("<ul class=\"nav nav-pills nav-stacked\">");

            foreach (var child in ProjectLogic.Instance.ProjectData.Root.Children)
            {
                if (!child.NodeSettings.IsDraft())
                {
                    // The depth depends only on the current node, so every entry gets the same
                    // prefix, e.g. "../" from a depth of 1.
                    int level = TreeHelper.GetNodeDepth(node);
                    string part = "";
                    string tmpPath = "";
                    for (int i = 0; i < level; i++)
                    {
                        tmpPath += "../";
                    }

                    // No entry is marked active, and lower levels are never listed.
                    part = "<li role=\"presentation\"><a href=\"" + tmpPath + child.GetExportDirName() + "/index.html\">" +
                        child.Label + "</a></li>" + System.Environment.NewLine;
                    res.Append(part);
                }
            }
            res.AppendLine("</ul>");
            input.Replace(GetTag(), res.ToString());
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_TopLevelNavDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_TopLevelNav;
        }

        public override string GetTag()
        {
            return "<!--toplevelnavbar-->";
        }
    }
}
