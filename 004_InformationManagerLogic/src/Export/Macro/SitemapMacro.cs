/*
 * Macro that replaces "<!--sitemap-->" with nested lists of the whole project tree, starting at
 * the root. Links are relative to the page being exported, and draft nodes are left out together
 * with everything below them.
 */
using InformationManagerLogic.Model;
using System.Text;

namespace InformationManagerLogic.Export.Macro
{
    public class SitemapMacro : AExportMacro
    {
        /// <summary>
        /// The list text builds up in this field across the recursive CreateSitemap calls.
        /// </summary>
        private StringBuilder _sitemap = new StringBuilder();
        private DirectoryNode _currentNode = null;

        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            // Stored so that each recursive step can make its links relative to the page being
            // exported.
            _currentNode = node;
            CreateSitemap(ProjectLogic.Instance.ProjectData.Root);
            input.Replace(GetTag(), _sitemap.ToString());
        }

        private void CreateSitemap(DirectoryNode node)
        {
            _sitemap.Append("<ul>" + System.Environment.NewLine);
            foreach (var cl in node.Children)
            {
                if (!cl.NodeSettings.IsDraft())
                {
                    var link = ExportHelper.GetLink(cl, _currentNode);
                    string item = "<li><a href=\"" + link + "\">" + GetLabel(cl) + "</a></li>" + System.Environment.NewLine;
                    _sitemap.Append(item);
                    // Only nodes with children open a nested list, so leaves add no empty lists.
                    if (cl.Children.Count > 0)
                    {
                        CreateSitemap(cl);
                    }
                }
            }
            _sitemap.Append("</ul>" + System.Environment.NewLine);
        }

        /// <summary>
        /// Virtual so that a subclass can change the link text; the default is the node label.
        /// </summary>
        protected virtual string GetLabel(DirectoryNode subnode)
        {
            return subnode.Label;
        }

        public override string GetTag()
        {
            return "<!--sitemap-->";
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_SitemapDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_Sitemap;
        }
    }
}
