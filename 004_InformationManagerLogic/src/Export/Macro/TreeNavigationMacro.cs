using InformationManagerLogic.Model;
using System.Text;

namespace InformationManagerLogic.Export.Macro
{
    /// <summary>
    /// Macro that replaces "&lt;!--treenav--&gt;" with a tree of the project's pages inside an
    /// "ol.tree" list. Folders are opened only along the path to the page being exported, so other
    /// branches show just their top entry. Drafts are left out with their subtrees. The
    /// tree-building steps are virtual so subclasses can change how folders and leaves are written.
    /// </summary>
    public class TreeNavigationMacro : AExportMacro
    {
        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            StringBuilder res = new StringBuilder();
            res.Append("<ol class=\"tree\">" + System.Environment.NewLine);
            res.Append(GenerateTree(ProjectLogic.Instance.ProjectData.Root, node));
            res.Append("</ol>" + System.Environment.NewLine);
            input.Replace(GetTag(), res.ToString());
        }

        /// <summary>
        /// Writes one list item per non-draft child of root. A child with children of its own
        /// becomes a folder entry, and a child with none becomes a leaf.
        /// </summary>
        protected virtual string GenerateTree(DirectoryNode root, DirectoryNode selectedNode)
        {
            string tmp = "";

            for (int i = 0; i < root.Children.Count; i++)
            {
                var child = root.Children[i];

                if (!child.NodeSettings.IsDraft())
                {
                    // Folders are links too, relative to the page being exported.
                    string initialLink = ExportHelper.GetLink(child, selectedNode);

                    if (child.Children.Count > 0)
                    {
                        tmp = tmp + "<li class=\"tree\">" + System.Environment.NewLine;
                        tmp = tmp + "<a href=\"" + initialLink + "\" class=\"folder\">" + child.Label + "</a>" + System.Environment.NewLine;

                        // Adds the folder's nested list only when IsAncestor reports it for the
                        // exported node, so branches off that path stay closed.
                        GenerateSubTree(ref selectedNode, ref tmp, ref child);

                        tmp = tmp + "</li>" + System.Environment.NewLine;
                    }
                    else
                    {
                        tmp += GenerateLeaf(initialLink, child.Label);
                    }
                }
            }

            return tmp;
        }

        protected virtual void GenerateSubTree(ref DirectoryNode selectedNode, ref string s, ref DirectoryNode currentNode)
        {
            if (TreeHelper.IsAncestor(ref currentNode, ref selectedNode))
            {
                s = s + "<ol>" + System.Environment.NewLine;
                // Recurses with the same selected node, so each deeper level opens only along the
                // same path.
                s = s + GenerateTree(currentNode, selectedNode);

                s = s + "</ol>" + System.Environment.NewLine;
            }
        }

        /// <summary>
        /// Virtual so that a subclass can change how pages without children are written.
        /// </summary>
        protected virtual string GenerateLeaf(string link, string label)
        {
            return "<li class=\"file tree\"><a href = \"" + link + "\" > " + label + "</a></li>" + System.Environment.NewLine;
        }

        public override string GetTag()
        {
            return "<!--treenav-->";
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_TreeNavigationDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_TreeNavigation;
        }
    }
}
