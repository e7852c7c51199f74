/*
 * Macro that replaces "<!--topleveltreenavbar-->" with list items for the project's non-draft
 * top-level nodes. It writes no surrounding list element, so the template has to supply it.
 */
using InformationManagerLogic.Model;
using System.Text;

namespace InformationManagerLogic.Export.Macro
{
    public class TopLevelTreeNavMacro : AExportMacro
    {
        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            StringBuilder res = new StringBuilder();
            foreach (var child in ProjectLogic.Instance.ProjectData.Root.Children)
            {
                if (!child.NodeSettings.IsDraft())
                {
                    string part = "";
                    string link = ExportHelper.GetLink(child, node);
                    string tmpClasses = "tree";
                    // A top-level node with no children gets the extra "file" class, as a leaf
                    // does in TreeNavigationMacro.
                    if (child.Children.Count == 0)
                    {
                        tmpClasses = "file tree";
                    }

                    part = part + "<li class=\"" + tmpClasses + "\">" + System.Environment.NewLine;
                    part = part + "<a href=\"" + link + "\" class=\"folder\">" + child.Label + "</a>" + System.Environment.NewLine;
                    part = part + "</li>" + System.Environment.NewLine;
                    res.Append(part);
                }
            }
            input.Replace(GetTag(), res.ToString());
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_TopLevelTreeNavDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_TopLevelTreeNav;
        }

        public override string GetTag()
        {
            return "<!--topleveltreenavbar-->";
        }
    }
}
