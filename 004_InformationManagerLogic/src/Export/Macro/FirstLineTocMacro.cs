/*
 * Replaces its tag with a list of links to the page's direct children that are not drafts, each
 * shown by the first line of its index.md.
 */
using InformationManagerLogic.Model;
using System.Text;

namespace InformationManagerLogic.Export.Macro
{
	public class FirstLineTocMacro: AExportMacro
	{
        public override string GetTag()
        {
            return "<!--firstlinetoc-->";
        }

        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<ul>" + System.Environment.NewLine);

            foreach (DirectoryNode child in node.Children)
            {
                if (!child.NodeSettings.IsDraft())
                {
                    string firstLine = ExportHelper.GetFirstLineFromMD(child);
                    // The link is relative to the current page: the child's formatted label as a
                    // subfolder, plus index.html. A child without an index.md gets an empty link
                    // text.
                    string link = DirectoryNode.FormatFileNameForExport(child.Label) + @"/index.html";
                    sb.Append("\t<li><a href=\"" + link + "\">" + firstLine + "</a></li>" + System.Environment.NewLine);
                }
            }
            // With no qualifying children the result is an empty ul element.
            sb.Append("</ul>" + System.Environment.NewLine);

            input.Replace(GetTag(), sb.ToString());
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_FirstLineTocDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_FirstLineToc;
        }
    }
}
