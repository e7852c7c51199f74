/*
 * Replaces a fixed HTML comment tag in exported page text with a linked image whose alt and title
 * text come from the localized resources.
 */
using System;
using System.Text;
using InformationManagerLogic.Model;

namespace InformationManagerLogic.Export.Macro
{
    public class CreatedWithAlleNoMacro : AExportMacro
    {
        public CreatedWithAlleNoMacro()
        {
            // Marks the macro as a preprocess macro for the base class.
            IsPreprocess = true;
        }

        public override string GetTag()
        {
            return "<!--cwe-->";
        }

        public override void DoProcess(ref System.Text.StringBuilder input, DirectoryNode node)
        {
            string lang = "";
            // English settings select the image file with the "_en" suffix; any other language
            // uses the unsuffixed name.
            if (AppSettings.Lang == "en") { lang = "_en"; }
            string repl = "<a href=\"http://www.alleno.net\" target=\"_blank\">";
            repl += "<img src=\"http://www.alleno.net/cwe" + lang + ".png\" alt=\"" + Internationalization.LogicRes.Macro_CWE + "\" title=\"" + Internationalization.LogicRes.Macro_CWE + "\"></a>";
            // Every occurrence of the tag in the builder is replaced in place.
            input.Replace(GetTag(), repl);
        }

        public override string GetDescription()
        {
            return Internationalization.LogicRes.Macro_CWEDsc;
        }

        public override string GetName()
        {
            return Internationalization.LogicRes.Macro_CWE;
        }
    }
}
