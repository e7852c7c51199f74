using System.IO;
using InformationManagerLogic.Export;
using InformationManagerLogic.FileOperations;

namespace InformationManagerWin.Generator
{
    /// <summary>
    /// Writes a snippet into the preview page (html_template/preview.html with Bootstrap) in a
    /// folder of its own under the temp folder.
    /// </summary>
    public static class GeneratorPreview
    {
        /// <summary>
        /// Returns the path of the written preview page.
        /// </summary>
        public static string Generate(string html)
        {
            string folder = Path.Combine(FileSystem.GetTempFolder(), "if_generator");
            if (!Directory.Exists(Path.Combine(folder, "_support")))
            {
                Directory.CreateDirectory(folder);
                ExportHelper.CopyBootstrapToFolder(folder);
            }

            string template = FileSystem.LoadTextFile(Path.Combine(FileSystem.GetApplicationPath(), "html_template", "preview.html"));
            string file = Path.Combine(folder, "generator_preview.html");
            FileSystem.SaveTextFile(file, template.Replace("<!-- content -->", html ?? ""));
            return file;
        }
    }
}
