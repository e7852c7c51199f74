// Stand-in for Logging.Logger of the maker's Logging library (not available): appends each
// error with a time stamp to Logging.log in the temp folder.
using System;
using System.IO;

namespace Logging
{
    public class Logger
    {
        private static readonly object _lock = new object();

        public static void LogError(string message)
        {
            lock (_lock)
            {
                string file = Path.Combine(Path.GetTempPath(), "Logging.log");
                File.AppendAllText(file, DateTime.Now.ToString("s") + " ERROR " + message + Environment.NewLine);
            }
        }
    }
}
