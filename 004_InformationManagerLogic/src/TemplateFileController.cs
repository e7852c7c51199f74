using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using InformationManagerLogic.FileOperations;

namespace InformationManagerLogic
{
    /// <summary>
    /// The project's global files (style sheets, scripts, downloads used on many pages). They are
    /// kept in _internal/files of the project and exported to _support/files.
    /// </summary>
    public class TemplateFileController
    {
        /// <summary>
        /// The folder of the global files, created when missing.
        /// </summary>
        public static string GetFileFolder()
        {
            string path = Path.Combine(FileSystem.GetInternalPath(), "files");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// Copies the file into the folder; a file of the same name is replaced.
        /// </summary>
        public static void AddFile(string fullPath)
        {
            File.Copy(fullPath, Path.Combine(GetFileFolder(), Path.GetFileName(fullPath)), true);
        }

        public static void RemoveFile(string name)
        {
            File.Delete(Path.Combine(GetFileFolder(), name));
        }

        /// <summary>
        /// Names of the global files, sorted.
        /// </summary>
        public static List<string> GetAllFiles()
        {
            List<string> files = new List<string>();
            foreach (string file in Directory.GetFiles(GetFileFolder()))
            {
                files.Add(Path.GetFileName(file));
            }
            files.Sort();
            return files;
        }

        /// <summary>
        /// The icon the system shows for the file, or null when there is none.
        /// </summary>
        public static Icon GetIcon(string name)
        {
            try
            {
                return Icon.ExtractAssociatedIcon(Path.Combine(GetFileFolder(), name));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Opens the folder in the file manager.
        /// </summary>
        public static void OpenExplorer()
        {
            Process.Start(GetFileFolder());
        }
    }
}
