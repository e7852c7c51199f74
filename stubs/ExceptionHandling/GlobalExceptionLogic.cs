// Stand-in for ExceptionHandling.GlobalExceptionLogic of the maker's ExceptionHandling library
// (not available): catches unhandled errors of the UI thread and of other threads, hands the
// report to the sender, shows the error and, with KillAppOnException, ends the process at once.
using System;
using System.Threading;
using System.Windows.Forms;
using ExceptionHandling.Sending;

namespace ExceptionHandling
{
    public static class GlobalExceptionLogic
    {
        private static bool _handlerAdded;

        /// <summary>
        /// Ends the process after an unhandled error has been shown.
        /// </summary>
        public static bool KillAppOnException { get; set; }

        /// <summary>
        /// Receives the report of each unhandled error; may stay null.
        /// </summary>
        public static HttpSender Sending { get; set; }

        public static void AddHandler()
        {
            if (_handlerAdded)
            {
                return;
            }
            _handlerAdded = true;
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            HandleException(e.Exception);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            HandleException(e.ExceptionObject as Exception);
        }

        /// <summary>
        /// Writes the report, shows the error and ends the process if KillAppOnException is set.
        /// </summary>
        public static void HandleException(Exception exception)
        {
            string report = CreateReport(exception);
            string reportFile = null;
            try
            {
                if (Sending != null)
                {
                    reportFile = Sending.Send(report);
                }
            }
            catch (Exception)
            {
                // The report is lost, but the error is still shown.
            }

            string message = exception != null ? exception.Message : "Unknown error";
            if (reportFile != null)
            {
                message += Environment.NewLine + Environment.NewLine + "Report: " + reportFile;
            }
            try
            {
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                // No display (e.g. a worker thread while the UI is gone): the report file remains.
            }

            if (KillAppOnException)
            {
                Environment.Exit(1);
            }
        }

        private static string CreateReport(Exception exception)
        {
            return "Time: " + DateTime.Now.ToString("s") + Environment.NewLine
                + "Application: " + Application.ProductName + " " + Application.ProductVersion + Environment.NewLine
                + "OS: " + Environment.OSVersion + Environment.NewLine
                + "CLR: " + Environment.Version + Environment.NewLine
                + "Thread: " + Thread.CurrentThread.ManagedThreadId + Environment.NewLine
                + Environment.NewLine
                + (exception != null ? exception.ToString() : "(no exception object)") + Environment.NewLine;
        }
    }
}
