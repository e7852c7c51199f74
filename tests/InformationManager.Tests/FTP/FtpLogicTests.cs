using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using FTP.Controls;
using FTP.Logic;
using InformationManager.Tests.Win;
using Xunit;

namespace InformationManager.Tests.FtpTests
{
    [Collection("FTP server")]
    public class FtpLogicTests
    {
        private readonly FtpServer _server;

        public FtpLogicTests(FtpServer server)
        {
            _server = server;
        }

        private static FTPAsyncClass UploadFolder(FTPSetting s, string local, List<UploadProgress> reports, List<string> notUploaded)
        {
            FTPAsyncClass ftp = new FTPAsyncClass(s.Servername, s.Username, s.Password, s.Directories, s.SSLTLSEncryption, s.AutoDelete);
            ftp.FTP.NotifyUploadProgress += p => reports.Add(p.Clone());
            ftp.FTP.NotifyNotUploaded += n => notUploaded.Add(n.ToString());
            ftp.uploadDirectoryOnlyChangedFiles(local, s.SizeSetPoint);
            ftp.UploadThread.Join();
            return ftp;
        }

        [Fact]
        public void SettingsPanelTestsTheConnectionInItsFieldsAndTellsTheResult()
        {
            UiDriver.Run(() =>
            {
                using (UsrCntrFTPSettings panel = new UsrCntrFTPSettings())
                {
                    panel.updateControl(_server.Setting("check"));
                    string success = null;
                    UiDriver.WhenMessageBox("OK", (caption, text) => success = text);
                    Assert.True(panel.TestConnection());

                    panel.TextboxPasswort.Text = "wrong";
                    string refusal = null;
                    UiDriver.WhenMessageBox("OK", (caption, text) => refusal = text);
                    Assert.False(panel.TestConnection());
                    Assert.NotEqual(success, refusal);
                    Assert.Contains("530", refusal);
                }
            });
        }

        [Fact]
        public void FolderUploadSendsAllFilesAndTheSecondRunOnlyTheChangedOne()
        {
            FTPSetting s = _server.Setting("site");
            string page = Path.Combine("sub", "page.html");
            string local = _server.LocalFolder("index.html", "<p>home</p>", "style.css", "body{}", page, "<p>page</p>");

            List<UploadProgress> reports = new List<UploadProgress>();
            List<string> notUploaded = new List<string>();
            FTPAsyncClass first = UploadFolder(s, local, reports, notUploaded);

            Assert.Equal(3, first.FTP.ListUploadedItems.Count);
            Assert.Equal("<p>home</p>", File.ReadAllText(_server.ServerFile("site", "index.html")));
            Assert.Equal("body{}", File.ReadAllText(_server.ServerFile("site", "style.css")));
            Assert.Equal("<p>page</p>", File.ReadAllText(_server.ServerFile("site", page)));
            Assert.Contains(reports, r => r.filename == "site/sub/page.html" && r.FileProgress == 100);
            Assert.All(reports, r => Assert.Equal(first.UploadThread.ManagedThreadId, r.ThreadID));
            Assert.Empty(notUploaded);

            FtpServer.WriteFile(local, "index.html", "<p>home, changed</p>");
            FTPAsyncClass second = UploadFolder(s, local, reports, notUploaded);

            Assert.Equal(new[] { Path.Combine(local, "index.html") }, second.FTP.ListUploadedItems);
            Assert.Equal("<p>home, changed</p>", File.ReadAllText(_server.ServerFile("site", "index.html")));
            Assert.Equal(new[] { Path.Combine(local, "style.css"), Path.Combine(local, page) }, notUploaded.OrderBy(f => f, StringComparer.Ordinal));
        }

        [Fact]
        public void FolderUploadSendsAFileOpenForReadingAndKnowsRemoteNamesWithBrackets()
        {
            FTPSetting s = _server.Setting("names");
            string local = _server.LocalFolder("a+[1].html", "x", Path.Combine("(b)", "c.html"), "y");
            List<UploadProgress> reports = new List<UploadProgress>();
            List<string> notUploaded = new List<string>();
            using (new FileStream(Path.Combine(local, "a+[1].html"), FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                UploadFolder(s, local, reports, notUploaded);
            }
            Assert.Equal("x", File.ReadAllText(_server.ServerFile("names", "a+[1].html")));

            FTPAsyncClass second = UploadFolder(s, local, reports, notUploaded);
            Assert.Empty(second.FTP.ListUploadedItems);
            Assert.Equal(2, notUploaded.Count);

            // A changed file that another program holds locked is not sent; the server keeps its copy.
            File.WriteAllText(Path.Combine(local, "a+[1].html"), "xyz");
            using (new FileStream(Path.Combine(local, "a+[1].html"), FileMode.Open, FileAccess.Read, FileShare.None))
            {
                UploadFolder(s, local, reports, notUploaded);
            }
            Assert.Equal("x", File.ReadAllText(_server.ServerFile("names", "a+[1].html")));
        }

        [Fact]
        public void CheckConnectionRefusesAWrongPasswordWithTheServersMessage()
        {
            FTPSetting s = _server.Setting("check");
            string message;
            Assert.True(s.CheckConnection(out message));
            Assert.Equal("", message);

            s.Password = "wrong";
            Assert.False(s.CheckConnection(out message));
            Assert.Contains("530", message);
        }

        [Fact]
        public void SyncListsChangedAndVanishedFilesAndTheListUploadAppliesThem()
        {
            FTPSetting s = _server.Setting("sync");
            s.AutoDelete = true;
            string remote = Path.Combine(_server.Root, "sync");
            FtpServer.WriteFile(remote, "index.html", "<p>home</p>");
            FtpServer.WriteFile(remote, "style.css", "body{}");
            FtpServer.WriteFile(remote, "old.txt", "x");
            FtpServer.WriteFile(remote, Path.Combine("gone", "a.txt"), "y");
            FtpServer.WriteFile(remote, Path.Combine("gone", "b.txt"), "z");
            FtpServer.WriteFile(remote, Path.Combine("sub", "page.html"), "<p>page</p>");
            string local = _server.LocalFolder("index.html", "<p>home, changed</p>", "style.css", "body{}",
                Path.Combine("sub", "page.html"), "<p>page</p>", Path.Combine("sub", "new.html"), "<p>new</p>");

            Sync sync = new Sync(local, s);

            char sep = Path.DirectorySeparatorChar;
            Assert.Equal(new[] { sep + "index.html", sep + "sub" + sep + "new.html" }, sync.ListUploadFiles.OrderBy(f => f, StringComparer.Ordinal));
            Assert.Equal(new[] { "/gone/a.txt", "/gone/b.txt", "/old.txt" }, sync.ListDeleteFiles.OrderBy(f => f, StringComparer.Ordinal));

            // As the project upload does when Synchronize is set.
            FTPAsyncClass ftp = new FTPAsyncClass(s.Servername, s.Username, s.Password, s.Directories, s.SSLTLSEncryption,
                sync.ListUploadFiles, sync.ListDeleteFiles, s.AutoDelete);
            List<string> errors = new List<string>();
            ftp.FTP.NotifyErrorMessage += e => errors.Add(e.ErrorMassege);
            ftp.uploadFilesFromList(local, sync.ListUploadFiles, sync.ListDeleteFiles);
            ftp.UploadThread.Join();

            Assert.Equal("<p>home, changed</p>", File.ReadAllText(Path.Combine(remote, "index.html")));
            Assert.Equal("<p>new</p>", File.ReadAllText(Path.Combine(remote, "sub", "new.html")));
            Assert.False(File.Exists(Path.Combine(remote, "old.txt")));
            Assert.False(Directory.Exists(Path.Combine(remote, "gone")));
            Assert.True(File.Exists(Path.Combine(remote, "style.css")));
            Assert.Empty(errors);
        }

        [Fact]
        public void ListingGivesThePermissionsOfFilesAndFolders()
        {
            FTPSetting s = _server.Setting("perm");
            string remote = Path.Combine(_server.Root, "perm");
            FtpServer.WriteFile(remote, "f.txt", "x");
            Directory.CreateDirectory(Path.Combine(remote, "d"));
            Process.Start("chmod", "640 \"" + Path.Combine(remote, "f.txt") + "\"").WaitForExit();
            Process.Start("chmod", "751 \"" + Path.Combine(remote, "d") + "\"").WaitForExit();

            global::FTP.Logic.FTP ftp = new global::FTP.Logic.FTP(s);
            ftp.ReadDir();

            FTPItem file = ftp.ListFTPItems.Single(i => i.ItemName == "f.txt");
            Assert.Equal(Permissions.ReadWrite, file.Permission.Owner);
            Assert.Equal(Permissions.Read, file.Permission.Group);
            Assert.Equal(Permissions.None, file.Permission.Other);
            FTPItem dir = ftp.ListFTPItems.Single(i => i.ItemName == "d");
            Assert.True(dir.IsDirectory);
            Assert.Equal(Permissions.ReadWriteExecute, dir.Permission.Owner);
            Assert.Equal(Permissions.ReadExecute, dir.Permission.Group);
            Assert.Equal(Permissions.Execute, dir.Permission.Other);
        }

        [Fact]
        public void SettingsWrittenToTheProjectXmlReadBackWithoutPlainCredentials()
        {
            FTPSetting s = new FTPSetting();
            s.Servername = "ftp.invalid";
            s.Username = "webuser";
            s.Password = "pw-123";
            s.Directories = "htdocs";
            s.AutoDelete = true;
            s.Synchronize = true;
            s.SFTP = true;
            s.SSLTLSEncryption = true;
            s.HidePasswort = true;
            s.OpenWebsite = true;
            s.NumThreads = 4;
            s.SizeSetPoint = 200;

            XmlDocument doc = new XmlDocument();
            XmlElement content = doc.CreateElement("content");
            doc.AppendChild(content);
            content.AppendChild(s.WriteFTPSettingsToXML(doc));
            Assert.DoesNotContain("pw-123", doc.OuterXml);
            Assert.DoesNotContain("webuser", doc.OuterXml);

            FTPSetting read = new FTPSetting();
            foreach (XmlNode node in doc.GetElementsByTagName("ftpsettings"))
            {
                read.ReadFTPSettingsFromXML(node);
            }
            Assert.Equal(new object[] { "ftp.invalid", "webuser", "pw-123", "htdocs", true, true, true, true, true, true, 4u, 200ul },
                new object[] { read.Servername, read.Username, read.Password, read.Directories, read.AutoDelete, read.Synchronize,
                    read.SFTP, read.SSLTLSEncryption, read.HidePasswort, read.OpenWebsite, read.NumThreads, read.SizeSetPoint });
        }
    }
}
