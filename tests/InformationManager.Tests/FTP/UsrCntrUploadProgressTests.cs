using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FTP.Controls;
using FTP.Logic;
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

        [Fact]
        public void StartButtonUploadsTheFolder()
        {
            FTPSetting s = _server.Setting("control");
            string page = Path.Combine("sub", "page.html");
            string local = _server.LocalFolder("index.html", "<p>home</p>", page, "<p>page</p>");
            bool closed = false;
            Exception error = null;

            // A thread of its own with a message loop, so the control's worker reports back to it.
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
                        form.Shown += (o, e) => ((Button)control.Controls["btnStartStopp"]).PerformClick();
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
            Assert.True(closed);
            Assert.Equal("<p>home</p>", File.ReadAllText(_server.ServerFile("control", "index.html")));
            Assert.Equal("<p>page</p>", File.ReadAllText(_server.ServerFile("control", page)));
        }
    }
}
