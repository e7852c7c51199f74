/*
 * Macro that replaces "<!--navbar-->" with a stacked Bootstrap pill list of the pages near the
 * current node. A folder node lists its own children. A leaf node lists its siblings instead, with
 * links shifted one level up. The current node is shown as active with a "#" link, an up link
 * "..", and draft children are left out.
 */
using InformationManagerLogic.Model;
using System.Text;

namespace InformationManagerLogic.Export.Macro
{
    public class NavBarMacro : AExportMacro
    {
        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            StringBuilder currentLevel = new StringBuilder();
            currentLevel.AppendLine("<ul class=\"nav nav-pills nav-stacked\">");

            DirectoryNode target;
            string tmpPath = "";
            // A leaf has no children to list, so its parent's children (its siblings) are used.
            // Its links then need an extra "../" because the leaf's own page is one folder deeper.
            if (node.Children.Count == 0)
            {
                target = node.Parent;
                tmpPath = "../";
            }
            else
            {
                target = node;
            }

            // A leaf with no parent leaves target null, and only the empty list tags are written.
            if (target != null)
            {
                // The ".." link is left out at the root and for a node with an empty label. From a
                // leaf in folder A it points to "../../index.html".
                if (target.Parent != null && target.Label != "")
                {
                    currentLevel.AppendLine("<li role=\"presentation\"><a href=\"" + tmpPath + "../index.html\">..</a></li>");
                }

                foreach (var childNode in target.Children)
                {
                    string part1 = "";
                    if (!childNode.NodeSettings.IsDraft())
                    {
                        if (childNode == node)
                        {
                            part1 =
                                "<li role=\"presentation\" class=\"active\"><a href=\"#\">" + childNode.Label + "</a></li>" +
                                System.Environment.NewLine;
                        }
                        else
                        {
                            part1 =
                                "<li role=\"presentation\"><a href=\"" + tmpPath + childNode.GetExportDirName() +
                                "/index.html\">" +
                                childNode.Label + "</a></li>" + System.Environment.NewLine;
                        }
                    }
                    // For a draft child part1 stays empty, so only a blank line is written.
                    currentLevel.AppendLine(part1);
                }
            }
            currentLevel.AppendLine("</ul>");

            input.Replace(GetTag(), currentLevel.ToString());
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_NavBarDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_NavBar;
        }

        public override string GetTag()
        {
            return "<!--navbar-->";
        }
    }
}
