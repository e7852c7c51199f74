/*
 * Replaces each include tag with the text of the named file from the page's own folder.
 */
using InformationManagerLogic.Model;
using System.Text;
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace InformationManagerLogic.Export.Macro
{
    public class IncludeMakro : AExportMacro
    {

        public IncludeMakro()
        {
        }

        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {

            // The lazy group stops at the first closing tag, and '.' does not match line breaks,
            // so the file name must sit on one line.
            Regex thisRegex = new Regex(@"<!--include--(?<FILENAME>.+?)--/include-->");

            string result = input.ToString();
            int offset = 0;


            // The matches come from the string as it was before any replacement, so included text
            // is not scanned for further tags. offset maps their positions into the edited result.
            for (Match m = thisRegex.Match(result); m.Success; m = m.NextMatch())
            {
                //Replace Only String
                string filename = m.Groups["FILENAME"].ToString();
                // The file lies in the page's own folder on disk.
                string path = TreeHelper.GetFullPathForNode(node);
                path = Path.Combine(path,filename);
                // If the file does not exist, its tag stays in the page unchanged.
                if (File.Exists(path))
                {
                    string toInclude = File.ReadAllText(path);
                    int iStart = m.Index + offset;
                    int iLength = m.Length;
                    result = result.Remove(iStart, iLength);
                    result = result.Insert(iStart, toInclude);
                    // Example: a 30-character tag replaced by 100 characters moves every later
                    // match 70 characters to the right.
                    offset += toInclude.Length - iLength;
                }
            }
            //Rebuild Stringbuilder
            input = new StringBuilder(result);
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_IncludeDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_Include;
        }

        public override string GetTag()
        {
            // Only the opening part, which AExportMacro.Process looks for before it calls
            // DoProcess.
            return "<!--include--";
        }
    }
}
