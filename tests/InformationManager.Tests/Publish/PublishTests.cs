using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using FTP.Logic;
using InformationManager.Tests.FtpTests;
using InformationManager.Tests.Logic;
using InformationManagerLogic;
using InformationManagerLogic.CHM;
using InformationManagerLogic.Export;
using InformationManagerLogic.FileOperations;
using InformationManagerLogic.HelpExport;
using InformationManagerLogic.Model;
using InformationManagerLogic.Tasks;
using Xunit;

namespace InformationManager.Tests.Publish
{
    /// <summary>
    /// The progress dialog of the main window, reduced to a record of what the task reports.
    /// </summary>
    public class TaskRecorder : ITaskReportTarget
    {
        private readonly List<object> _messages = new List<object>();
        public readonly ManualResetEventSlim Finished = new ManualResetEventSlim();
        public string DoneMessage;

        // The upload threads may still report after the end.
        public object[] Messages { get { lock (_messages) return _messages.ToArray(); } }

        public void Progress(int progress, object message)
        {
            lock (_messages) _messages.Add(message);
        }

        public void Done(object resultObj, string message)
        {
            DoneMessage = message;
            Finished.Set();
        }

        /// <summary>
        /// Runs the task as the progress dialog does and waits for its end.
        /// </summary>
        public static TaskRecorder Run(BaseBackgroundTask task)
        {
            TaskRecorder recorder = new TaskRecorder();
            task.Target = recorder;
            task.RunWorkerAsync();
            Assert.True(recorder.Finished.Wait(TimeSpan.FromMinutes(3)), "the task did not finish");
            return recorder;
        }
    }

    [Collection(ProjectLogicCollection.Name)]
    public class PublishTests
    {
        /// <summary>
        /// Home with a table of contents and the date, a chapter with the sibling navigation, a
        /// page below it that includes a file of its folder and shows an image, and a draft page
        /// at the top and one below the chapter.
        /// </summary>
        private static void MakeSite(TempProject p)
        {
            p.Logic.CreateInitialTemplate();
            File.WriteAllText(p.Folder("index.md"), "# Home\n\n<!--toc-->\n\nExported on <!--date-->.\n");
            DirectoryNode chapter = p.AddPage(p.Data.Root, "Chapter One");
            DirectoryNode about = p.AddPage(chapter, "About Us");
            DirectoryNode draft = p.AddPage(p.Data.Root, "Secret");
            DirectoryNode draftChild = p.AddPage(chapter, "Secret Notes");
            File.WriteAllText(p.Folder("Chapter One", "index.md"), "# Chapter One\n\n<!--navbar-->\n");
            File.WriteAllText(p.Folder("Chapter One", "About Us", "index.md"), "# About Us\n\n<!--include--snippet.txt--/include-->\n\n![A cat](cat.png \"Cat\")\n");
            File.WriteAllBytes(p.Folder("Chapter One", "About Us", "cat.png"), new byte[] { 0x89, 0x50, 0x4E, 0x47 });
            File.WriteAllText(p.Folder("Chapter One", "About Us", "snippet.txt"), "<p id=\"inc\">Included text</p>");
            File.WriteAllText(p.Folder("Secret", "index.md"), "# Secret\n");
            draft.NodeSettings.SetDraft(true);
            draftChild.NodeSettings.SetDraft(true);
            p.Logic.RefreshProject(false);
        }

        private static string Read(string folder, params string[] parts)
        {
            return File.ReadAllText(Path.Combine(folder, Path.Combine(parts)));
        }

        /// <summary>
        /// Every local link and source of every page leads to a file of the export (the
        /// test-version note links to the maker's site).
        /// </summary>
        private static void AssertLinksResolve(string export)
        {
            Regex link = new Regex("(?:href|src) ?= ?\"([^\"#]+)\"");
            string note = KeyLogic.GetInstance().GetTestVersionHtml();
            string[] pages = Directory.GetFiles(export, "index.html", SearchOption.AllDirectories);
            Assert.NotEmpty(pages);
            foreach (string page in pages)
            {
                foreach (Match m in link.Matches(File.ReadAllText(page).Replace(note, "")))
                {
                    string target = m.Groups[1].Value.Trim();
                    if (target.StartsWith("http:") || target.StartsWith("https:"))
                        continue;
                    string file = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(page), target));
                    Assert.True(File.Exists(file), page + " links to missing " + target);
                }
            }
        }

        [Fact]
        public void HtmlExportWritesThePagesWithTheirMacrosLinksAndSitemap()
        {
            using (TempProject p = new TempProject())
            {
                MakeSite(p);
                p.Data.GeneralSettings.UrlProject = "https://example.org/help/";
                p.Data.GeneralSettings.Sitemap = true;
                p.Data.GeneralSettings.ImageSitemap = true;
                string export = Path.Combine(p.Root, "export");

                TaskRecorder.Run(new HtmlExporter(true, true, p.Data, export));

                string home = Read(export, "index.html");
                Assert.Contains("<a href=\"Chapter_One/index.html\">Chapter One</a>", home);
                Assert.Contains("<a href=\"Chapter_One/About_Us/index.html\">About Us</a>", home);
                Assert.Contains("Exported on " + DateTime.Now.ToString("dd.MM.yyyy"), home);
                Assert.Contains("My website", home);
                Assert.Contains("href=\"_support/css/bootstrap.min.css\"", home);

                string chapter = Read(export, "Chapter_One", "index.html");
                Assert.Contains("<li role=\"presentation\"><a href=\"About_Us/index.html\">About Us</a></li>", chapter);

                string about = Read(export, "Chapter_One", "About_Us", "index.html");
                Assert.Contains("<p id=\"inc\">Included text</p>", about);
                Assert.Contains("<li><a href=\"../index.html\">Chapter One</a></li>", about);
                Assert.Contains("<li class=\"active\">About Us</li>", about);
                Assert.Contains("<a href=\"../../Chapter_One/index.html\" class=\"folder\">Chapter One</a>", about);
                Assert.Contains("href=\"../../_support/additional.css\"", about);
                Assert.Equal(p.Data.Design.CSS, Read(export, "_support", "additional.css"));

                // The draft page is left out of the export and of every navigation.
                Assert.False(Directory.Exists(Path.Combine(export, "Secret")));
                foreach (string page in new[] { home, chapter, about })
                {
                    Assert.DoesNotContain("Secret", page);
                    Assert.DoesNotContain("<!--", page.Replace("<!--menubarstart-->", "").Replace("<!--menubarend-->", ""));
                }
                AssertLinksResolve(export);
                // The project file, with its FTP settings, is not published.
                Assert.Empty(Directory.GetFiles(export, "*" + Consts.PROJECT_FILE_EXT, SearchOption.AllDirectories));

                string sitemap = Read(export, "sitemap.xml");
                Assert.Contains("<loc>https://example.org/help/index.html</loc>", sitemap);
                Assert.Contains("<loc>https://example.org/help/Chapter_One/About_Us/index.html</loc>", sitemap);
                Assert.Contains("<image:loc>https://example.org/help/Chapter_One/About_Us/cat.png</image:loc>\n<image:caption>A cat</image:caption>\n<image:title>Cat</image:title>", sitemap);
                Assert.DoesNotContain("Secret", sitemap);
            }
        }

        [Fact]
        public void SitemapEscapesNamesAndImageTexts()
        {
            using (TempProject p = new TempProject())
            {
                p.Logic.CreateInitialTemplate();
                p.AddPage(p.Data.Root, "Q&A");
                File.WriteAllText(p.Folder("Q&A", "index.md"), "<img src=\"a&b.png\" alt=\"Tom & Jerry\" title=\"&lt;Hi&gt;\" />\n");
                File.WriteAllBytes(p.Folder("Q&A", "a&b.png"), new byte[] { 0x89, 0x50, 0x4E, 0x47 });
                p.Data.GeneralSettings.UrlProject = "https://example.org/";
                p.Data.GeneralSettings.Sitemap = true;
                p.Data.GeneralSettings.ImageSitemap = true;
                string export = Path.Combine(p.Root, "export");

                TaskRecorder.Run(new HtmlExporter(true, true, p.Data, export));

                XNamespace i = "http://www.google.com/schemas/sitemap-image/1.1";
                XElement image = XDocument.Load(Path.Combine(export, "sitemap.xml")).Descendants(i + "image").Single();
                Assert.Equal("https://example.org/Q&A/a&b.png", (string)image.Element(i + "loc"));
                Assert.Equal("Tom & Jerry", (string)image.Element(i + "caption"));
                Assert.Equal("<Hi>", (string)image.Element(i + "title"));
            }
        }

        [Fact]
        public void UnregisteredExportsCarryTheTestVersionNoteOnTheFirstPageOnly()
        {
            using (TempProject p = new TempProject())
            {
                MakeSite(p);
                string note = KeyLogic.GetInstance().GetTestVersionHtml();
                Assert.False(KeyLogic.GetInstance().IsRegistered());
                Assert.NotEqual("", note);
                string export = Path.Combine(p.Root, "export");

                TaskRecorder.Run(new HtmlExporter(true, true, p.Data, export));

                Assert.Contains(note + "</body>", Read(export, "index.html"));
                Assert.DoesNotContain(note, Read(export, "Chapter_One", "index.html"));
                Assert.False(File.Exists(Path.Combine(export, "sitemap.xml")));
            }
        }

        [Fact]
        public void PreviewPageIsWrittenWithTheSelectedPagesFiles()
        {
            using (TempProject p = new TempProject())
            {
                MakeSite(p);
                DirectoryNode about = p.Page("About Us");
                p.Logic.SelectNode(ref about);

                string file = p.Logic.GeneratePreview("# Preview\n\n<!--include--snippet.txt--/include-->\n\n<!--breadcrumb-->",
                    NodeSettings.EditorType.Markdown);

                Assert.Equal("if_preview.html", Path.GetFileName(file));
                string html = File.ReadAllText(file);
                Assert.Contains("<h1", html);
                Assert.Contains("Preview</h1>", html);
                Assert.Contains("<p id=\"inc\">Included text</p>", html);
                Assert.Contains("<li class=\"active\">About Us</li>", html);
                string folder = Path.GetDirectoryName(file);
                Assert.True(File.Exists(Path.Combine(folder, "snippet.txt")));
                Assert.True(File.Exists(Path.Combine(folder, "_support", "css", "bootstrap.min.css")));

                // The HTML editor's text is shown as it is, not read as Markdown (where the
                // indented line would become a code block).
                string html2 = File.ReadAllText(p.Logic.GeneratePreview("<div>\n\n    <p id=\"raw\">x</p>\n\n</div>", NodeSettings.EditorType.OnlineEditor));
                Assert.Contains("<p id=\"raw\">x</p>", html2);
                Assert.DoesNotContain("<code>", html2);
            }
        }

        [Fact]
        public void ChmExportCompilesTheHelpFile()
        {
            using (TempProject p = new TempProject())
            {
                MakeSite(p);
                AppSettings.HelpCompilerPath = "/usr/bin/chmcmd";
                Assert.True(File.Exists(AppSettings.HelpCompilerPath), "chmcmd (fp-utils) is missing");
                p.Data.ChmExportData.Title = "Site help";
                p.Data.ChmExportData.StartPage = "Chapter_One/About_Us/index.html";
                string chm = Path.Combine(p.Root, "help.chm");

                TaskRecorder.Run(new CHMExporter(true, true, p.Data, chm));

                Assert.True(File.Exists(chm), "no .chm written");
                string content = Encoding.ASCII.GetString(File.ReadAllBytes(chm));
                Assert.StartsWith("ITSF", content);
                Assert.Contains("/Chapter_One/About_Us/index.html", content);
                Assert.Contains("/_support/css/bootstrap.min.css", content);
                Assert.DoesNotContain("/Secret/", content);
                string project = File.ReadAllText(Path.Combine(Path.GetTempPath(), "im_chm_export", "chm_project.hhp"));
                Assert.Contains("Default topic=Chapter_One/About_Us/index.html", project);

                // Without the compiler the export ends with the error instead of the success text.
                AppSettings.HelpCompilerPath = Path.Combine(p.Root, "hhc.exe");
                string message = TaskRecorder.Run(new CHMExporter(true, true, p.Data, chm)).DoneMessage;
                AppSettings.HelpCompilerPath = "/usr/bin/chmcmd";
                Assert.Contains("hhc.exe", message);
            }
        }

        [Fact]
        public void HelpExplorerExportWritesTheSettingsBesideTheContent()
        {
            using (TempProject p = new TempProject())
            {
                MakeSite(p);
                p.Data.HelpExporterData.Title = "Site help";
                p.Data.HelpExporterData.WindowWidth = 640;
                p.Data.HelpExporterData.ShowToolbar = true;
                string target = Path.Combine(p.Root, "helpexplorer");

                TaskRecorder.Run(new HtmlExporter(true, true, p.Data, Path.Combine(target, "content")));
                new HelpExporter().CreateHelpExport(target);

                string[] settings = File.ReadAllLines(Path.Combine(target, "content", "settings.ini"));
                Assert.Equal("[Settings]", settings[0]);
                Assert.Contains("Title=Site help", settings);
                Assert.Contains("ShowToolbar=1", settings);
                Assert.Contains("Homepage=index.html", settings);
                Assert.Contains("WindowWidth=640", settings);
                Assert.True(File.Exists(Path.Combine(target, "content", "index.html")));
            }
        }

        [Fact]
        public void FtpUploadSendsTheExportAndSynchronizeOnlyTheChangedPage()
        {
            using (FtpServer server = new FtpServer())
            using (TempProject p = new TempProject())
            {
                MakeSite(p);
                FTPSetting s = server.Setting("www");
                p.Data.FTPSettings.Servername = s.Servername;
                p.Data.FTPSettings.Username = s.Username;
                p.Data.FTPSettings.Password = s.Password;
                p.Data.FTPSettings.Directories = s.Directories;

                TaskRecorder first = TaskRecorder.Run(new FTPUpload(true, true, p.Data));

                Assert.DoesNotContain(first.Messages, m => m is ErrorProgress);
                string remote = Path.Combine(server.Root, "www");
                Assert.Contains("Included text", Read(remote, "Chapter_One", "About_Us", "index.html"));
                Assert.True(File.Exists(Path.Combine(remote, "_support", "css", "bootstrap.min.css")));
                Assert.False(Directory.Exists(Path.Combine(remote, "Secret")));
                Assert.False(Directory.Exists(Path.Combine(Path.GetTempPath(), System.Diagnostics.Process.GetCurrentProcess().ProcessName + @"\export")));

                Dictionary<string, DateTime> before = Directory.GetFiles(remote, "*", SearchOption.AllDirectories)
                    .ToDictionary(f => f, f => File.GetLastWriteTimeUtc(f));
                Thread.Sleep(1100);
                File.WriteAllText(p.Folder("Chapter One", "index.md"), "# Chapter One\n\nA new paragraph.\n\n<!--navbar-->\n");
                p.Data.FTPSettings.Synchronize = true;

                TaskRecorder second = TaskRecorder.Run(new FTPUpload(true, true, p.Data));

                Assert.DoesNotContain(second.Messages, m => m is ErrorProgress);
                string changed = Path.Combine(remote, "Chapter_One", "index.html");
                Assert.Contains("A new paragraph.", File.ReadAllText(changed));
                string[] sent = before.Keys.Where(f => File.GetLastWriteTimeUtc(f) != before[f]).ToArray();
                Assert.Equal(new[] { changed }, sent);

                // A failed run, here a wrong password while synchronizing, is reported as an error.
                p.Data.FTPSettings.Password = "wrong";
                TaskRecorder third = TaskRecorder.Run(new FTPUpload(true, true, p.Data));
                Assert.True(SpinWait.SpinUntil(() => third.Messages.Any(m => m is ErrorProgress), 10000));
            }
        }
    }
}
