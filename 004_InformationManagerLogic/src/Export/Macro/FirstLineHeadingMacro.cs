/*
 * Macro that replaces "<!--firstlineheader-->" with the first line of the node's Markdown, as read
 * by ExportHelper.GetFirstLineFromMD.
 */
using InformationManagerLogic.Model;
using System.Text;

namespace InformationManagerLogic.Export.Macro
{
    public class FirstLineHeadingMacro : AExportMacro
    {
        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            // Every occurrence of the tag on the page gets the same heading.
            string heading = ExportHelper.GetFirstLineFromMD(node);

            input.Replace(GetTag(), heading);
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_FirstLineHeadingDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_FirstLineHeading;
        }

        public override string GetTag()
        {
            return "<!--firstlineheader-->";
        }
    }
}
