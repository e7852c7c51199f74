using InformationManagerLogic.Model;
using System.Text;

namespace InformationManagerLogic.Export.Macro
{
    public class CreatedWithMacro : AExportMacro
    {
        public CreatedWithMacro()
        {
            // Runs in the preprocess pass.
            IsPreprocess = true;
        }

        public override string GetTag()
        {
            return "<!--cwe-->";
        }

        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            string tmpF = "";
            // Only the English language setting selects the "_en" image. Every other language uses
            // the default image.
            if (AppSettings.Lang == "en")
            {
                tmpF = "_en";
            }

            string chieru = "<a href=\"https://vendor.example/software/help-editor/\" target =\"_blank\">";
            chieru = chieru + "<img src=\"https://www.vendor.example/cwe" + tmpF +
                ".png\" alt=\"" + LogicRes.Macro_CWE + "\" title=\"" + LogicRes.Macro_CWE + "\"></a>";
            // Inserts an external link and image badge whose alt and title come from the localized
            // name.
            input.Replace(GetTag(), chieru);
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_CWEDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_CWE;
        }
    }
}
