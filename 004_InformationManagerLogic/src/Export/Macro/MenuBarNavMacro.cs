/*
 * Replaces its tag with a Bootstrap navbar for the top level of the project loaded in
 * ProjectLogic. Draft top-level pages are left out. A top-level page with children becomes a
 * drop-down listing its children that are not drafts, and one without children becomes a single
 * link with the topnav class. DoProcess stores the exported page in _selectedNode first. Both
 * helpers then pass it to ExportHelper.GetLink, which climbs from that page back to the export
 * root, so every href stays relative.
 */
using InformationManagerLogic.Model;
using System.Text;

namespace InformationManagerLogic.Export.Macro
{
    public class MenuBarNavMacro : AExportMacro
    {
        /// <summary>
        /// Holds the page the links are relative to; it is valid only once DoProcess has set it.
        /// </summary>
        DirectoryNode _selectedNode;

        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            _selectedNode = node;
            StringBuilder sbNav = new StringBuilder();

            sbNav.Append("<div class=\"collapse navbar-collapse\">" + System.Environment.NewLine);

            sbNav.Append("\t<ul class=\"nav navbar-nav\">" + System.Environment.NewLine);

            // Reads ProjectLogic's root rather than following node up to its own root.
            for (int i = 0; i < ProjectLogic.Instance.ProjectData.Root.Children.Count; i++ )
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
            // Closes the collapse div opened at the start.
            sbNav.Append("</div>" + System.Environment.NewLine);

            // Every occurrence of the tag gets the same markup.
            input.Replace(GetTag(), sbNav.ToString());
            

        }

        private string GenerateLink(DirectoryNode currentNode)
        {
            // Example: if GetNodeDepth returns 1 for the page and the target's formatted label is
            // About, the href is "../About/index.html".
            string link = ExportHelper.GetLink(currentNode, this._selectedNode);

            return "<li><a href=\"" + link + "\" class=\"topnav\">" + currentNode.Label + "</a></li>";
        }

        private string GenerateDropDown(DirectoryNode currentNode)
        {
            var sbTemp = new StringBuilder();
            sbTemp.Append("<li class=\"dropdown\">" + System.Environment.NewLine);
            // The header link is '#' and only opens the menu, so a top-level page that has
            // children gets no link of its own in this navbar.
            sbTemp.Append("\t<a href=\"#\" class=\"dropdown-toggle\" data-toggle=\"dropdown\">" + currentNode.Label + "<b class=\"caret\"></b></a>" + System.Environment.NewLine);
            sbTemp.Append("\t\t<ul class=\"dropdown-menu\">" + System.Environment.NewLine);

            // Draft children are left out of the drop-down, as they are not exported.
            foreach (DirectoryNode subNode in currentNode.Children)
            {
                if (subNode.NodeSettings.IsDraft())
                {
                    continue;
                }
	       		string link = ExportHelper.GetLink(subNode, this._selectedNode);
                sbTemp.Append("\t\t\t<li><a href=\"" + link + "\">" + subNode.Label + "</a></li>" + System.Environment.NewLine);
            }

            sbTemp.Append("\t\t</ul>" + System.Environment.NewLine);
            sbTemp.Append("</li>" + System.Environment.NewLine);

            return sbTemp.ToString();
        }

        public override string GetTag()
        {
            return "<!--menubarnav-->";
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_MenuBarNavDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_MenuBarNav;
        }
    }
}
