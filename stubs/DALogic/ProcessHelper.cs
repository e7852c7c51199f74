// Stand-in for DALogic.ProcessHelper of the maker's DALogic library (not available): runs a
// program and hands back what it printed.
using System.Diagnostics;

namespace DALogic
{
    public class ProcessHelper
    {
        /// <summary>
        /// Starts the program with the arguments, waits until it ends and returns its standard
        /// output.
        /// </summary>
        public static string RunProcessStdOut(string fileName, string arguments)
        {
            Process p = new Process();
            p.StartInfo.FileName = fileName;
            p.StartInfo.Arguments = arguments;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.CreateNoWindow = true;
            p.Start();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }
}
