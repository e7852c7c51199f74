/*
 * Static helpers for application and per-user folder paths, string and stream conversion, URL
 * validation and design-mode detection. The two folder helpers create their folder if it is
 * missing, so callers always get an existing directory.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;

namespace InformationManagerLogic
{
    public class GlobalFunctions
    {
        #region Enums
        public enum CacheControls
        {
            None,
            Public,
            Private,
            NoCache,
            NoStore
        }
        #endregion

        // Returns the path of the application which can be used for resources or images
        public static string GetApplicationPath()
        {
            // CodeBase is a file URI, so it goes through Uri.LocalPath to get a file system path
            // before the directory is taken.
            return Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
        }

        // returns the path for app-data (for logging, reports, ...)
        public static string GetAppDataPath()
        {
            // Uses the roaming application data folder with a fixed subfolder.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            path = Path.Combine(path, "AlleNo");
            if (!Directory.Exists(path)) { Directory.CreateDirectory(path); }
            return path;
        }

        // returns the per-user settings folder of the application (settings, recent projects, registration)
        public static string GetAppDataPath(string appName)
        {
            // Unlike the parameterless overload, this uses the local (non-roaming) folder and a
            // caller-chosen name.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            path = Path.Combine(path, appName);
            if (!Directory.Exists(path)) { Directory.CreateDirectory(path); }
            return path;
        }

        // converts a string to a stream (MemoryStream)
        public static Stream GenerateStreamFromString(string s)
        {
            // The writer is flushed but not disposed, because disposing it would also close the
            // returned stream; rewinding to 0 lets readers start at the beginning.
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        // converts a stream to a string
        public static string StreamToString(Stream stream)
        {
            // The stream must be seekable, and disposing the reader also closes it.
            stream.Position = 0;
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        public static bool IsUrlValid(string url)
        {
            // The scheme must be http or https and the host must end in a dot and 2 to 4 letters;
            // the match is not anchored, so a valid URL anywhere in the string passes.
            Regex rgx = new Regex(@"((http|https):\/\/)([-a-zA-Z0-9.]{2,256}\.[a-z]{2,4})\b(?:\/[-a-zA-Z0-9@:%_\+.~#?&//=]*)?", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            // Null returns false before the regex runs.
            return url != null && rgx.IsMatch(url);
        }

        public static bool IsDesignMode()
        {
            return System.ComponentModel.LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }
    }
}
