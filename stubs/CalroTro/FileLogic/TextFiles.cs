// Stand-in for CalroTro.FileLogic.TextFiles of the maker's CalroTro library (not available):
// reads text files that ship beside the program and writes text files (UTF-8).
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace CalroTro.FileLogic
{
    public class TextFiles
    {
        /// <summary>
        /// Reads a file given relative to the program's folder, e.g. res\chm\template.html.
        /// </summary>
        public static string OpenAppTextFile(string relativePath)
        {
            string folder = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            return File.ReadAllText(Path.Combine(folder, relativePath), Encoding.UTF8);
        }

        /// <summary>
        /// Writes the text, creating the folder first when it is missing.
        /// </summary>
        public static void SaveTextFile(string fileName, string text)
        {
            string folder = Path.GetDirectoryName(fileName);
            if (folder != "" && !Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            File.WriteAllText(fileName, text, Encoding.UTF8);
        }
    }
}
