/*
 * Replaces its tag with a Bootstrap navbar listing the top level of the project loaded in
 * ProjectLogic. A top-level page that is not a draft and has children becomes a drop-down of those
 * children; one without children becomes a single link. The page being exported is kept in
 * _selectedNode during DoProcess, so the link helpers can make every href relative to it.
 */
using InformationManagerLogic.Model;
using System.Text;

namespace InformationManagerLogic.Export.Macro
{
    public class InternalMenuNavBarMacro : AExportMacro
    {
        /// <summary>
        /// Set at the start of DoProcess and read by GenerateLink and GenerateDropDown, which rely
        /// on that order.
        /// </summary>
        DirectoryNode _selectedNode;

        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            _selectedNode = node;
            StringBuilder sbNav = new StringBuilder();

            sbNav.Append("<div class=\"collapse navbar-collapse\">" + System.Environment.NewLine);

            sbNav.Append("\t<ul class=\"nav navbar-nav\">" + System.Environment.NewLine);

            // Uses the root of the project held by ProjectLogic, not the tree that the page node
            // belongs to.
            for (int i = 0; i < ProjectLogic.Instance.ProjectData.Root.Children.Count; i++)
            {
                DirectoryNode currentNode = ProjectLogic.Instance.ProjectData.Root.Children[i];
                if (!currentNode.NodeSettings.IsDraft())
                {
                    if (currentNode.Children.Count > 0)
                    {
                        sbNav.Append(GenerateDropDown(currentNode));
                    }
                    else
                    {
                        sbNav.Append(GenerateLink(currentNode));
                    }
                }

            }
            sbNav.Append("\t</ul>" + System.Environment.NewLine);

            input.Replace(GetTag(), sbNav.ToString());
        }

        private string GenerateLink(DirectoryNode currentNode)
        {
            // Example: if GetNodeDepth gives 2 for the page and the target's formatted label is
            // News, the href is "../../News/index.html".
            string link = ExportHelper.GetLink(currentNode, this._selectedNode);
                
            return "<li><a href=\"" + link + "\">" + currentNode.Label + "</a></li>";
        }

        private string GenerateDropDown(DirectoryNode currentNode)
        {
            var sbTemp = new StringBuilder();
            sbTemp.Append("<li class=\"dropdown\">" + System.Environment.NewLine);
            // The drop-down header points to '#' and only toggles the menu, so the top-level page
            // itself gets no link here.
            sbTemp.Append("\t<a href=\"#\" class=\"dropdown-toggle\" data-toggle=\"dropdown\">" + currentNode.Label + "<b class=\"caret\"></b></a>" + System.Environment.NewLine);
            sbTemp.Append("\t\t<ul class=\"dropdown-menu\">" + System.Environment.NewLine);

            // Each child becomes one entry, with no draft check at this point.
            foreach (DirectoryNode subNode in currentNode.Children)
            {
                string link = ExportHelper.GetLink(subNode, this._selectedNode);
                sbTemp.Append("\t\t\t<li><a href=\"" + link + "\">" + subNode.Label + "</a></li>" + System.Environment.NewLine);
            }

            sbTemp.Append("\t\t</ul>" + System.Environment.NewLine);
            sbTemp.Append("</li>" + System.Environment.NewLine);

            return sbTemp.ToString();
        }

        public override string GetTag()
        {
            return "<!--internalmenubarnav-->";
        }

        public override string GetDescription()
        {
            // Name and description are literal strings here, not LogicRes entries.
            return "Fügt ein Bootstrap-Menü ein. Die ersten beidenen Projekt-Ebenen werden dargestellt als Dropdown.";
        }

        public override string GetName()
        {
            return "Menünavigation";
        }
    }
}
