/*
 * Variant of TreeNavigationMacro under its own tag whose subtree hook always appends a nested list
 * for the current node. The override wraps GenerateTree for currentNode in an ordered list, passes
 * the selected node through and applies no condition of its own.
 */
using InformationManagerLogic.Model;

namespace InformationManagerLogic.Export.Macro
{
    public class ExpandedTreeNavMacro: TreeNavigationMacro
    {
        protected override void GenerateSubTree(ref DirectoryNode selectedNode, ref string s, ref DirectoryNode currentNode)
        {
            s = s + "<ol>" + System.Environment.NewLine;
            s = s + GenerateTree(currentNode, selectedNode);
            s = s + "</ol>" + System.Environment.NewLine;
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_ExpandedTreeNavDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_ExpandedTreeNav;
        }

        public override string GetTag()
        {
            return "<!--expandedtreenav-->";
        }
    }
}
