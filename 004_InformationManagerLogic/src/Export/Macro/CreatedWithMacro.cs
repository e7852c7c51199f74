/*
 * Macro that replaces the "<!--cwe-->" tag with a linked "created with" badge image. The image's
 * title and alt text come from the localised resources, and the image name changes by UI language.
 */
using InformationManagerLogic.Model;
using System.Text;

namespace InformationManagerLogic.Export.Macro
{
    public class CreatedWithMacro : AExportMacro
    {
        public CreatedWithMacro()
        {
            // Marks this macro as a preprocess macro; NodeNameMacro sets the same flag to false.
            IsPreprocess = true;
        }

        public override string GetTag()
        {
            return "<!--cwe-->";
        }

        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            string langSuffix = "";
            // Only English gets the "_en" image; every other language uses the image with no
            // suffix.
            if (AppSettings.Lang == "en")
            {
                langSuffix = "_en";
            }

            string link = "<a href=\"https://vendor.example/software/help-editor/\" target =\"_blank\">";
            link = link + "<img src=\"https://www.vendor.example/cwe" + langSuffix +
                ".png\" alt=\"" + LogicRes.Macro_CWE + "\" title=\"" + LogicRes.Macro_CWE + "\"></a>";
            input.Replace(GetTag(), link);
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
