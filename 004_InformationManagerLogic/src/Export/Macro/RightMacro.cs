/*
 * Macro that turns "<!--right-->" … "<!--/right-->" pairs into right-aligned div blocks.
 */
using InformationManagerLogic.Model;
using System.Text;
using System.Text.RegularExpressions;

namespace InformationManagerLogic.Export.Macro
{
    public class RightMacro : AExportMacro
    {
        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            string startTag = "<div style=\"text-align:right\">";
            string endTag = "</div>";

            // The tags contain no regex special characters, so each count is a plain count of
            // occurrences.
            int cntStartTag = Regex.Matches(input.ToString(), GetTag()).Count;
            int cntEndTag = Regex.Matches(input.ToString(), GetTagEnd()).Count;

            // When the counts differ, both tags are left in place, so unbalanced markup never
            // produces stray div tags.
            if (cntStartTag == cntEndTag)
            {
                input.Replace(GetTag(), startTag);
                input.Replace(GetTagEnd(), endTag);
            }
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_RightDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_Right;
        }

        public override string GetTag()
        {
            return "<!--right-->";
        }

        public string GetTagEnd()
        {
            return "<!--/right-->";
        }
    }
}
