/*
 * Builds a throwaway HTML page for previewing a theme and returns its path. It writes the page
 * into an application temp folder and copies the Bootstrap support files there. It fills the
 * template's content and breadcrumb tags with sample pages read in the current UI language, and
 * clears the root path, description and author tags. If a theme is set, its stylesheet replaces
 * the copied default.
 */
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
        /// <summary>
        /// Empty means no theme, so the Bootstrap stylesheet copied into the temp folder is used as
        /// is.
        /// </summary>
        private string _themeName = "";

        public string ThemeName
        {
            get
            {
                return _themeName;
            }
            set
            {
                _themeName = value;
            }
        }

        public string GeneratePreview(string content)
        {
            // Every call uses the same "preview_chm" folder, so each preview overwrites the
            // index.html of the one before.
            string tmpDir = FileSystem.GetAppTempDirectory("preview_chm");
            string file = Path.Combine(tmpDir, "index.html");

            ExportHelper.CopyBootstrapToFolder(tmpDir);

            // The sample files are picked by language code, so each supported language needs a
            // preview and a breadcrumb file under res\chm.
            string previewFile = "preview_" + AppSettings.Lang + ".html";
            string breadcrumbFile = "preview_bread_" + AppSettings.Lang + ".html";

            string previewContent = TextFiles.OpenAppTextFile(@"res\chm\" + previewFile);
            string breadcrumb =
                TextFiles.OpenAppTextFile(@"res\chm\" + breadcrumbFile);

            content = content.Replace("<!-- content -->", previewContent);
            // The sample breadcrumb takes the place of the breadcrumb macro's tag.
            content = content.Replace("<!--breadcrumb-->", breadcrumb);
            // A blank root path leaves relative links pointing into tmpDir itself, where the
            // support files were just copied.
            content = content.Replace("<!-- ROOTPATH -->", "");
            content = content.Replace("<!--description-->", "");
            content = content.Replace("<!--author-->", "");

            // copy the bootstrap css
            if (_themeName != "")
            {
                string themePath = BootstrapThemeLogic.GetThemePath();
                // Theme names are matched in lower case, so "Darkly" looks for "darkly.min.css" in
                // the theme folder.
                string themeFile = Path.Combine(themePath, _themeName.ToLower() + ".min.css");
                // A theme with no matching file is skipped without an error, and the default
                // stylesheet stays.
                if (File.Exists(themeFile))
                {
                    string tmpFile = Path.Combine(tmpDir, "_support", "css");

                    tmpFile = Path.Combine(tmpFile, "bootstrap.min.css");
                    // Overwrites the default bootstrap.min.css under _support\css, so the page
                    // picks up the theme without changing its markup.
                    File.Copy(themeFile, tmpFile, true);
                }
            }

            TextFiles.SaveTextFile(file, content);
            return file;
        }
    }
}
