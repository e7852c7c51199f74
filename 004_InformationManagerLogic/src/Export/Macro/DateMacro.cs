/*
 * Replaces the date tag with the current local date during the preprocess pass.
 */
using System;
using InformationManagerLogic.Model;
using System.Text;

namespace InformationManagerLogic.Export.Macro
{
	public class DateMacro: AExportMacro
	{
		public DateMacro()
		{
            // MacroProcessor runs this macro only when it is called with onlyPreprocess set to
            // true.
            IsPreprocess = true;
        }

        public override string GetTag()
        {
            return "<!--date-->";
        }

        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            // Day and month are padded to two digits and the year has four, separated by dots.
            string now = string.Format("{0:dd.MM.yyyy}", DateTime.Now);

            input.Replace(GetTag(), now);
        }


        public override string GetDescription()
        {
            return LogicRes.Macro_DateDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_Date;
        }
    }
}
