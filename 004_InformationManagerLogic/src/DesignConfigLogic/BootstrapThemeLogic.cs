/*
 * Finds the Bootstrap theme stylesheets in the application's res\bootstrap_themes folder and
 * builds preview pages with them. GetThemeList gives display names, while CopyTheme and the
 * preview generator look up "<lowercase name>.min.css". Preview pages are built from the CHM
 * template filled with the current language's sample page and handed to the shared generator.
 */
using CalroTro;
using CalroTro.FileLogic;
using InformationManagerLogic.CHM;
using System.Collections.Generic;
using System.IO;

namespace InformationManagerLogic.DesignConfigLogic
{
    public class BootstrapThemeLogic
    {
        /// <summary>
        /// One generator is reused across previews, and its ThemeName is reset on every call.
        /// </summary>
        private ChmSettingsPreviewGenerator _generator = new ChmSettingsPreviewGenerator();

        public string GeneratePreview(string themeName)
        {
            // Must be set before GeneratePreview, because the generator reads the theme name while
            // it builds the page.
            _generator.ThemeName = themeName;
            string template = TextFiles.OpenAppTextFile(@"res\chm\template.html");
            string content = TextFiles.OpenAppTextFile(@"res\chm\preview_" + AppSettings.Lang + ".html");

            string breadcrumb = TextFiles.OpenAppTextFile(@"res\chm\preview_bread_" + AppSettings.Lang + ".html");
            // The content tag is filled here, so by the time the generator runs its own content
            // replacement the tag is already gone.
            template = template.Replace("<!-- content -->", content);

            return _generator.GeneratePreview(template);
        }

        public List<string> GetThemeList()
        {
            List<string> themeList = new List<string>();
            string themePath = GetThemePath();

            string[] files = Directory.GetFiles(themePath);
            foreach (var file in files)
            {
                // Only files not ending in ".min.css" are listed, and each listed name is expected
                // to have a ".min.css" partner that CopyTheme uses.
                if (!file.EndsWith(".min.css"))
                {
                    string tmpFileName = Path.GetFileNameWithoutExtension(file);
                    // Capitalises the first letter, e.g. "darkly.css" gives "Darkly". An empty
                    // file name would make Substring(0, 1) throw.
                    tmpFileName = tmpFileName.Substring(0, 1).ToUpper() + tmpFileName.Substring(1);

                    if (tmpFileName == "Standard")
                    {
                        // allways first!
                        themeList.Insert(0, tmpFileName);
                    }
                    else
                    {
                        themeList.Add(tmpFileName);
                    }
                }
            }

            return themeList;
        }

        /// <summary>
        /// Copies the named theme over targetDir\_support\css\bootstrap.min.css. An empty name or a
        /// missing theme file leaves the target untouched, and the _support\css folder must already
        /// exist.
        /// </summary>
        public static void CopyTheme(string themeName, string targetDir)
        {
            if (themeName != "")
            {
                string themePath = GetThemePath();
                string file = Path.Combine(themePath, themeName.ToLower() + ".min.css");
                if (File.Exists(file))
                {
                    string targetFile = Path.Combine(targetDir, "_support", "css");

                    targetFile = Path.Combine(targetFile, "bootstrap.min.css");
                    File.Copy(file, targetFile, true);
                }
            }
        }

        public static string GetThemePath()
        {
            return Path.Combine(GlobalFunctions.GetApplicationPath(), "res", "bootstrap_themes");
        }
    }
}
