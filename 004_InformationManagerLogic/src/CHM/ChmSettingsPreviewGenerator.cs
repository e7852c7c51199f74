using CalroTro.FileLogic;
using CalroTro.Web;
using InformationManagerLogic.DesignConfigLogic;
using InformationManagerLogic.Export;
using InformationManagerLogic.Model;
using System.IO;

namespace InformationManagerLogic.CHM
{
    public class ChmSettingsPreviewGenerator : IPreviewGenerator
    {
        private string _templateName = "";

        public string ThemeName
        {
            get
            {
                return _templateName;
            }
            set
            {
                _templateName = value;
            }
        }

        /// <summary>
        /// Writes a preview page into a temporary directory and returns the path of the index file.
        /// </summary>
        public string GeneratePreview(string content)
        {
            string tmpDir = FileSystem.GetAppTempDirectory("preview_chm");
            string file = Path.Combine(tmpDir, "index.html");

            // The bootstrap files must be copied first, because the theme CSS below overwrites
            // bootstrap.min.css inside them.
            ExportHelper.CopyBootstrapToFolder(tmpDir);

            string file1 = "preview_" + AppSettings.Lang + ".html";
            string file2 = "preview_bread_" + AppSettings.Lang + ".html";

            string content1 = TextFiles.OpenAppTextFile(@"res\chm\" + file1); ;
            string content2 =
                TextFiles.OpenAppTextFile(@"res\chm\" + file2);

            content = content.Replace("<!-- content -->", content1);
            // The sample breadcrumb takes the place of the breadcrumb macro's tag.
            content = content.Replace("<!--breadcrumb-->", content2);
            // An empty root path keeps the resource links relative to the preview folder.
            content = content.Replace("<!-- ROOTPATH -->", "");
            content = content.Replace("<!--description-->", "");
            content = content.Replace("<!--author-->", "");

            // copy the bootstrap css
            if (_templateName != "")
            {
                string themePath = BootstrapThemeLogic.GetThemePath();
                string file3 = Path.Combine(themePath, _templateName.ToLower() + ".min.css");
                if (File.Exists(file3))
                {
                    string tmpFile = Path.Combine(tmpDir, "_support", "css");

                    tmpFile = Path.Combine(tmpFile, "bootstrap.min.css");
                    File.Copy(file3, tmpFile, true);
                }
            }

            TextFiles.SaveTextFile(file, content);
            return file;
        }
    }
}
