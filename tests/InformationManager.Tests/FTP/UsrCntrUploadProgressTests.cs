using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FTP.Controls;
using FTP.Logic;
using InformationManager.Tests.Win;
using Xunit;

namespace InformationManager.Tests.FtpTests
{
    [Collection("FTP server")]
    public class UsrCntrUploadProgressTests
    {
        private readonly FtpServer _server;

        public UsrCntrUploadProgressTests(FtpServer server)
        {
            _server = server;
        }

        /// <summary>
        /// Shows the control for the folder in a form on a thread of its own with a message loop,
        /// so the control's worker reports back to it; true if the control asked to close.
        /// </summary>
        private static bool RunControl(FTPSetting s, string local, Action<UsrCntrUploadProgress> shown)
        {
            bool closed = false;
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    SynchronizationContext.SetSynchronizationContext(null);
                    Win.UiDriver.PostToThisThread();
                    using (Form form = new Form())
                    {
                        UsrCntrUploadProgress control = new UsrCntrUploadProgress(s, local);
                        control.CloseAfterUpload = true;
                        control.ButtonCloseClicked += (o, e) => { closed = true; form.Close(); };
                        form.Controls.Add(control);
                        form.Shown += (o, e) => shown(control);
                        Application.Run(form);
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();

            Assert.True(ui.Join(60000), "the upload did not finish");
            Assert.Null(error);
            return closed;
        }

        [Fact]
        public void StartButtonUploadsTheFolder()
        {
            FTPSetting s = _server.Setting("control");
            string page = Path.Combine("sub", "page.html");
            string local = _server.LocalFolder("index.html", "<p>home</p>", page, "<p>page</p>");

            Assert.True(RunControl(s, local, c => ((Button)c.Controls["btnStartStopp"]).PerformClick()));
            Assert.Equal("<p>home</p>", File.ReadAllText(_server.ServerFile("control", "index.html")));
            Assert.Equal("<p>page</p>", File.ReadAllText(_server.ServerFile("control", page)));
        }

        [Fact]
        public void StopRightAfterStartUploadsNothing()
        {
            FTPSetting s = _server.Setting("control-stop");
            string local = _server.LocalFolder("index.html", "<p>home</p>");

            // The second press comes while the connection check still runs.
            Assert.True(RunControl(s, local, c => { c.StartStopUpload(); c.StartStopUpload(); }));
            Assert.False(File.Exists(_server.ServerFile("control-stop", "index.html")));
        }

        [Fact]
        public void AFailedFileUploadIsShown()
        {
            FTPSetting s = _server.Setting("control-error");
            // The server has a folder where the file should go.
            Directory.CreateDirectory(_server.ServerFile("control-error", "index.html"));
            string local = _server.LocalFolder("index.html", "<p>home</p>");
            string shown = null;

            Assert.True(RunControl(s, local, c =>
            {
                UiDriver.WhenMessageBox("OK", (caption, text) => shown = text);
                c.StartStopUpload();
            }));
            Assert.Contains("550", shown);
        }
    }
}
