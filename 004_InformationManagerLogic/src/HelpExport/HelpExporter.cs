/*
 * Prepares a help export folder. CreateHelpExport copies the HelpExplorer viewer from the
 * application's helpexplorer folder into targetPath, then writes content/settings.ini from the
 * project's HelpExporterData. The settings file is a single [Settings] section of key=value lines.
 * Booleans are written as 1 or 0 by GetBool, and the homepage is fixed to index.html.
 */
using System.IO;
using DALogic;
using InformationManagerLogic.Model;

namespace InformationManagerLogic.HelpExport
{
    public class HelpExporter
    {
        public void WriteSettingsFile(HelpExporterData data, string fileName)
        {
            string txt = "";
            txt += "[Settings]" + System.Environment.NewLine;
            txt += "Title=" + data.Title + System.Environment.NewLine; 
            txt += "ShowToolbar=" + GetBool(data.ShowToolbar) + System.Environment.NewLine;
            txt += "Homepage=index.html" + System.Environment.NewLine;

            txt += "WindowWidth=" + data.WindowWidth.ToString() + System.Environment.NewLine;
            txt += "WindowHeight=" + data.WindowHeight.ToString() + System.Environment.NewLine;
            txt += "WindowLeft=" + data.WindowLeft.ToString() + System.Environment.NewLine;
            txt += "WindowTop=" + data.WindowTop.ToString() + System.Environment.NewLine; 
            txt += "WindowCenter=" + GetBool(data.WindowCenter) + System.Environment.NewLine;
            txt += "StartMaximized=" + GetBool(data.StartMaximized) + System.Environment.NewLine;
            
            // File.WriteAllText does not create folders, so the directory of fileName, here the
            // content folder, must already exist.
            File.WriteAllText(fileName, txt);
        }

        public void CreateHelpExport(string targetPath)
        {
            string source = Path.Combine(GlobalFunctions.GetApplicationPath(), "helpexplorer");
            source = Path.Combine(source, "HelpExplorer.exe");

            string dest = Path.Combine(targetPath, "HelpExplorer.exe");
            string settingsFile = Path.Combine(targetPath, "content");
            settingsFile = Path.Combine(settingsFile, "settings.ini");

            // An older viewer at the target is replaced; a copy failure, such as a missing viewer,
            // is ignored, and the settings file is still written.
            try
            {
                File.Copy(source, dest, true);
            }
            catch 
            {
            }
            // Reads the project singleton, so a project must be loaded.
            WriteSettingsFile(ProjectLogic.Instance.ProjectData.HelpExporterData, settingsFile);
        }

        private string GetBool(bool b)
        {
            if (b) return "1";
            return "0";
        }
    }
}
