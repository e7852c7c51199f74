/*
 * SitemapMacro variant under its own tag whose entry labels are the first line of each page's
 * index.md with '#' removed, instead of what SitemapMacro's own GetLabel gives.
 */
using InformationManagerLogic.Model;

namespace InformationManagerLogic.Export.Macro
{
	public class FirstLineSitemap: SitemapMacro
	{
        protected override string GetLabel(DirectoryNode node)
        {
            return ExportHelper.GetFirstLineFromMD(node);
        }

        public override string GetTag()
        {
            return "<!--firstlinesitemap-->";
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_FirstLineSitemapDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_FirstLineSitemap;
        }
    }
}
