using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FTP.Logic;
using InformationManager.Tests.FtpTests;
using InformationManager.Tests.Logic;
using InformationManager.Tests.Win;
using InformationManagerLogic.Model;
using InformationManagerWin;
using InformationManagerWin.Dialogs;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace InformationManager.Tests.FtpDialogTests
{
    /// <summary>
    /// The FTP dialog as the main window opens it: Export, FTP upload for the project, and the file
    /// list's "upload selected files"; the project's FTP settings point at the local server.
    /// </summary>
    [Collection(ProjectLogicCollection.Name)]
    public class FTPDialogTests : IClassFixture<FtpServer>
    {
        private readonly FtpServer _server;

        public FTPDialogTests(FtpServer server)
        {
            _server = server;
        }

        private string PointAtServer(TestWindow w, string remoteDir)
        {
            FTPSetting s = _server.Setting(remoteDir);
            w.Data.FTPSettings.Servername = s.Servername;
            w.Data.FTPSettings.Username = s.Username;
            w.Data.FTPSettings.Password = s.Password;
            w.Data.FTPSettings.Directories = s.Directories;
            return Path.Combine(_server.Root, remoteDir);
        }

        /// <summary>
        /// Clicks the menu item; when the dialog is open, clicks its upload button if asked to,
        /// and closes it once the upload has ended (the close button is off while it runs).
        /// Returns the dialog's report.
        /// </summary>
        private static string Upload(TestWindow w, string menu, bool clickUpload)
        {
            string report = null;
            UiDriver.When<FTPDialog>(dlg =>
            {
                RichTextBox log = UiDriver.Find<RichTextBox>(dlg);
                Button close = UiDriver.Find<Button>(dlg, b => b.Name == "btnClose");
                if (clickUpload)
                {
                    UiDriver.Find<Button>(dlg, b => b.Name == "btnUpload").PerformClick();
                }
                Timer timer = new Timer();
                timer.Interval = 50;
                timer.Tick += (s, e) =>
                {
                    if (close.Enabled && log.Text != "")
                    {
                        timer.Dispose();
                        report = log.Text;
                        close.PerformClick();
                    }
                };
                timer.Start();
            });
            w.Menu(menu).PerformClick();
            return report;
        }

        private static Dictionary<string, DateTime> Stamps(string folder)
        {
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories).ToDictionary(f => f, f => File.GetLastWriteTimeUtc(f));
        }

        [Fact]
        public void FtpUploadSendsTheProjectAndNextOnlyTheChangedPage()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    w.Form.AddPage(w.Data.Root, "Chapter One");
                    w.Form.AddPage(w.Page("Chapter One"), "About Us");
                    // The page just added is shown in the editor; the dialog saves it before the export.
                    w.Editor.PageText = "# About Us\n";
                    string remote = PointAtServer(w, "project");

                    string first = Upload(w, "menuExportFtp", true);

                    Assert.Contains(AppResources.FTPDialog_FTPUploadDone, first);
                    Assert.Contains("Welcome", File.ReadAllText(Path.Combine(remote, "index.html")));
                    Assert.True(File.Exists(Path.Combine(remote, "Chapter_One", "index.html")));
                    Assert.Contains("About Us", File.ReadAllText(Path.Combine(remote, "Chapter_One", "About_Us", "index.html")));
                    Assert.True(File.Exists(Path.Combine(remote, "_support", "css", "bootstrap.min.css")));

                    Dictionary<string, DateTime> before = Stamps(remote);
                    System.Threading.Thread.Sleep(1100);
                    w.Editor.PageText = "# About Us\n\nWho we are.\n";

                    string second = Upload(w, "menuExportFtp", true);

                    Assert.Contains(AppResources.FTPDialog_FTPUploadDone, second);
                    string changed = Path.Combine(remote, "Chapter_One", "About_Us", "index.html");
                    Assert.Contains("Who we are.", File.ReadAllText(changed));
                    Assert.Equal(new[] { changed }, before.Keys.Where(f => File.GetLastWriteTimeUtc(f) != before[f]).ToArray());
                }
            });
        }

        [Theory]
        [InlineData("server")]
        [InlineData("user")]
        [InlineData("password")]
        public void MissingServerUserOrPasswordIsRefusedWithItsMessage(string missing)
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    string remote = PointAtServer(w, "refused");
                    FTPSetting s = w.Data.FTPSettings;
                    if (missing == "server") s.Servername = "";
                    if (missing == "user") s.Username = null;
                    if (missing == "password") s.Password = "";

                    string report = Upload(w, "menuExportFtp", true);

                    Dictionary<string, string> messages = new Dictionary<string, string>
                    {
                        { "server", AppResources.FTPDialog_NoServerName },
                        { "user", AppResources.FTPDialog_NoUserName },
                        { "password", AppResources.FTPDialog_NoPassword }
                    };
                    foreach (KeyValuePair<string, string> m in messages)
                    {
                        Assert.Equal(m.Key == missing, report.Contains(m.Value));
                    }
                    Assert.Contains(AppResources.FTPDialog_SettingsFirstMessage, report);
                    Assert.DoesNotContain(AppResources.FTPDialog_FTPUploadDone, report);
                    Assert.Empty(Directory.GetFileSystemEntries(remote));
                }
            });
        }

        [Fact]
        public void UploadSelectedFilesSendsThoseFilesAlone()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    w.Form.AddPage(w.Data.Root, "About Us");
                    w.Form.AddFiles(w.Page("About Us"), new[] { w.MakeFile("cat.png"), w.MakeFile("notes.txt") });
                    string remote = PointAtServer(w, "selected");
                    w.Select("About Us");
                    w.Files.Items.Cast<ListViewItem>().Single(i => i.Text == "cat.png").Selected = true;

                    string report = Upload(w, "menuFileUpload", false);

                    Assert.Contains(AppResources.FTPDialog_FTPUploadDone, report);
                    Assert.Equal(new[] { Path.Combine(remote, "About_Us", "cat.png") }, Directory.GetFiles(remote, "*", SearchOption.AllDirectories));
                }
            });
        }
    }
}
