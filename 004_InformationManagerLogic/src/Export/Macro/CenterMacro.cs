/*
 * Turns centre tag pairs into div elements styled to centre their content.
 */
using System;
using InformationManagerLogic.Model;
using System.Text;
using System.Text.RegularExpressions;

namespace InformationManagerLogic.Export.Macro
{
	public class CenterMacro: AExportMacro
	{
        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            string replaceStart = "<div style=\"text-align:center\">";
            string replaceEnd = "</div>";

            //Countmatches of start and end tag;
            int iCountStart = Regex.Matches(input.ToString(), GetTag()).Count;
            int iCountEnd = Regex.Matches(input.ToString(), GetTagEnd()).Count;

            // Tags are replaced only when the opening and closing counts agree: with 2 openings
            // and 1 closing, all tags stay as written. Equal counts say nothing about their order.
            if (iCountStart == iCountEnd)
            {
                // Replace covers every occurrence, so all pairs are converted in one step.
                input.Replace(GetTag(), replaceStart);
                input.Replace(GetTagEnd(), replaceEnd);
            }
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_CenterDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_Center;
        }

        public override string GetTag()
        {
            return "<!--center-->";
        }

        public string GetTagEnd()
        {
            return "<!--/center-->";
        }
	}

}
