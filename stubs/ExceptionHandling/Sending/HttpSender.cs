// Stand-in for ExceptionHandling.Sending.HttpSender of the maker's ExceptionHandling library
// (not available). The maker's report server cannot be had: this sender contacts nobody and
// writes each report to a file in the temp folder instead.
using System;
using System.IO;

namespace ExceptionHandling.Sending
{
    public class HttpSender
    {
        /// <summary>
        /// First line of each report.
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Address the original posted reports to; kept, but never contacted.
        /// </summary>
        public string PostUrl { get; set; }

        /// <summary>
        /// Writes the report to a new file in the temp folder and returns its path.
        /// </summary>
        public string Send(string report)
        {
            string fileName = Path.Combine(Path.GetTempPath(), "error_report_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".txt");
            File.WriteAllText(fileName, (Subject ?? "") + Environment.NewLine + Environment.NewLine + report);
            return fileName;
        }
    }
}
