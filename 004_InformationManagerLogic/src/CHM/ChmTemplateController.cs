/*
 * Keeps the CHM page template in a file in the internal data folder and falls back to the template
 * shipped with the application when that file is missing or empty.
 */
using CalroTro.FileLogic;
using System.IO;

namespace InformationManagerLogic.CHM
{
    public class ChmTemplateController
    {
        public string GetTemplate()
        {
            string file = GetFileName();
            if (!File.Exists(file))
            {
                // Writes the default to disk first and then calls itself again, so the default is
                // loaded back through the normal file path.
                SaveTemplate(GetDefaultTemplate());
                return GetTemplate();
            }

            string res = FileOperations.FileSystem.LoadTextFile(file);
            // An empty file is not overwritten; the default is returned for this call only.
            if (res == "")
            {
                return GetDefaultTemplate();
            }
            else
            {
                return res;
            }
        }

        private string GetFileName()
        {
            return Path.Combine(FileOperations.FileSystem.GetInternalPath(), "chm_template.html");
        }

        public string GetDefaultTemplate()
        {
            return TextFiles.OpenAppTextFile(@"res\chm\template.html");
        }

        public void SaveTemplate(string template)
        {
            TextFiles.SaveTextFile(GetFileName(), template);
        }
    }
}
