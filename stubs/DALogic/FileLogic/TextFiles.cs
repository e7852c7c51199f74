// Stand-in for DALogic.FileLogic.TextFiles of the maker's DALogic library (not available): reads
// text files that ship beside the program and writes text files in a given encoding.
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace DALogic.FileLogic
{
    public class TextFiles
    {
        /// <summary>
        /// Reads a file given relative to the program's folder, e.g. res\chm\toc.hhc.
        /// </summary>
        public static string OpenAppTextFile(string relativePath)
        {
            string folder = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            return File.ReadAllText(Path.Combine(folder, relativePath), Encoding.UTF8);
        }

        public static void SaveTextFile(string fileName, string text, Encoding encoding)
        {
            File.WriteAllText(fileName, text, encoding);
        }
    }
}
