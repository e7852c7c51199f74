using System;
using InformationManagerLogic.Model;
using System.Text;
using System.Text.RegularExpressions;

namespace InformationManagerLogic.Export.Macro
{
    public class JustifyMacro: AExportMacro
    {
        /// <summary>
        /// Same balanced-tag rule as CenterMacro, using text-align justify.
        /// </summary>
        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            string replaceStart = @"<div style=""text-align:justify"">";
            string replaceEnd = "</div>";

            //Countmatches of start and end tag;
            int iCountStart = Regex.Matches(input.ToString(), GetTag()).Count;
            int iCountEnd = Regex.Matches(input.ToString(), GetTagEnd()).Count;
            if (iCountStart == iCountEnd)
            {
                input.Replace(GetTag(), replaceStart);
                input.Replace(GetTagEnd(), replaceEnd);
            }
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_JustifyDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_Justify;
        }

        public override string GetTag()
        {
            return "<!--justify-->";
        }

        public string GetTagEnd() {
            return "<!--/justify-->";
        }
    }
}
