// Stand-in for CalroTro.FileLogic.FileSystem of the maker's CalroTro library (not available):
// a working folder for this program below the temp folder.
using System.Diagnostics;
using System.IO;

namespace CalroTro.FileLogic
{
    public class FileSystem
    {
        /// <summary>
        /// Returns &lt;temp&gt;/&lt;process name&gt;/&lt;name&gt;, created when missing.
        /// </summary>
        public static string GetAppTempDirectory(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), Process.GetCurrentProcess().ProcessName, name);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }
    }
}
