/*
 * Macro that replaces "<!--internal_twolevelnav-->" with a flat list of links for the project's
 * first two tree levels. Each top-level node gets a header link, its children follow as plain
 * links, and draft nodes are left out. Links are relative to the page being exported, and the
 * current node is marked active. Its name and description are empty.
 */
using InformationManagerLogic.Model;
using System.Text;

namespace InformationManagerLogic.Export.Macro
{
    public class InternalTwoLevelNav : AExportMacro
    {
        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            StringBuilder res = new StringBuilder();
            foreach (var child in ProjectLogic.Instance.ProjectData.Root.Children)
            {
                // A draft top-level node is skipped together with all of its children.
                if (!child.NodeSettings.IsDraft())
                {
                    string part = "";
                    string active = "";
                    // Matched by reference, so only the node being exported gets the active class.
                    if (child == node)
                    {
                        active = " active";
                    }

                    // The prefix climbs from the current page to the export root, then goes down
                    // into the child's folder.
                    string link = GetGoBack(node) + child.GetExportDirName() + "/index.html";
                    part = "<a target=\"_top\" href=\"" + link + "\" class=\"leftnavheader" + active + "\">" + child.Label + "</a>" +
                        System.Environment.NewLine;
                    res.Append(part);

                    if (child.Children.Count > 0)
                    {
                        res.Append(AddChildren(child, node));
                    }
                    // Each top-level group, whether it has children or not, ends with a line
                    // break.
                    res.Append("<br/>" + System.Environment.NewLine);
                }
            }

            input.Replace(GetTag(), res.ToString());
        }

        private string AddChildren(DirectoryNode firstLevelNode, DirectoryNode node)
        {
            string res = "";
            foreach (var childNode in firstLevelNode.Children)
            {
                string active = "";
                if (!childNode.NodeSettings.IsDraft())
                {
                    if (childNode == node)
                    {
                        active = " class=\"active\" ";
                    }
                    // The link path is built from both levels' export folder names, relative to
                    // the export root.
                    res = res + "<a target=\"_top\" href=\"" + GetGoBack(node) + firstLevelNode.GetExportDirName() + "/" + childNode.GetExportDirName() + "/index.html\"" + active + ">" + childNode.Label + "</a>" +
                        System.Environment.NewLine;
                }
            }
            return res;
        }

        /// <summary>
        /// Returns one "../" per level of depth, e.g. a depth of 2 gives "../../". A depth of 0
        /// gives an empty prefix.
        /// </summary>
        private static string GetGoBack(DirectoryNode node)
        {
            int level = TreeHelper.GetNodeDepth(node);
            string tmpPath = "";
            for (int i = 0; i < level; i++)
            {
                tmpPath += "../";
            }

            return tmpPath;
        }

        public override string GetDescription()
        {
            return "";
        }

        public override string GetName()
        {
            return "";
        }

        public override string GetTag()
        {
            return "<!--internal_twolevelnav-->";
        }
    }
}
