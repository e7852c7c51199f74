/*
 * Macro that replaces "<!--time-->" with the current local time.
 */
using InformationManagerLogic.Model;
using System;
using System.Text;

namespace InformationManagerLogic.Export.Macro
{
    public class TimeMacro : AExportMacro
    {
        public TimeMacro()
        {
            // Marks this macro as a preprocess macro, the same as CreatedWithMacro.
            IsPreprocess = true;
        }

        public override string GetTag()
        {
            return "<!--time-->";
        }

        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            // Uses the 24-hour clock with seconds, e.g. a quarter past two in the afternoon gives
            // "14:15:00". There is no date part.
            string time = string.Format("{0:HH:mm:ss}", DateTime.Now);
            input.Replace(GetTag(), time);
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_TimeDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_Time;
        }
    }
}
