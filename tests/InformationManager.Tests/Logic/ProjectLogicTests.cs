using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using InformationManagerLogic;
using InformationManagerLogic.FileOperations;
using InformationManagerLogic.Model;
using Utils.Observer;
using Xunit;

namespace InformationManager.Tests.Logic
{
    [Collection(ProjectLogicCollection.Name)]
    public class ProjectLogicTests
    {
        private class Recorder : IObserver
        {
            public readonly List<Notification.Type> Types = new List<Notification.Type>();

            public void Notify(Notification n) { lock (Types) Types.Add(n.NotificationType); }
        }

        [Fact]
        public void NewProjectCreatesFolderFileTemplatePlaceholdersAndStartPage()
        {
            using (TempProject p = new TempProject())
            {
                Assert.True(File.Exists(p.File));
                Assert.Equal(p.File, p.Data.ProjectFileName);

                string templateFolder = Path.Combine(FileSystem.GetApplicationPath(), "html_template", "1");
                Assert.Equal(File.ReadAllText(Path.Combine(templateFolder, "template.html")), p.Data.Design.Template);
                Assert.Equal(File.ReadAllText(Path.Combine(templateFolder, "additional.css")), p.Data.Design.CSS);
                Assert.Equal(p.Data.Design.Template, File.ReadAllText(p.Folder("_internal", "template.html")));
                Assert.Contains(p.Data.Design.Placeholders, ph => ph.ID == "sitetitle" && ph.Content == "My website");

                string start = p.Logic.CreateInitialTemplate();
                string expected = File.ReadAllText(Path.Combine(FileSystem.GetApplicationPath(), "res", "default_en", "index.md"));
                Assert.Equal(expected, start);
                Assert.Equal(expected, File.ReadAllText(p.Folder("index.md")));
            }
        }

        [Fact]
        public void SaveAndLoadKeepTreeOrderExpandedStateAndSettings()
        {
            using (TempProject p = new TempProject())
            {
                DirectoryNode b = p.AddPage(p.Data.Root, "B");
                DirectoryNode a = p.AddPage(p.Data.Root, "A");
                DirectoryNode a1 = p.AddPage(a, "A1");
                // The user's order: A before B.
                p.Data.Root.Children.Remove(a);
                p.Data.Root.Children.Insert(0, a);
                a.Expanded = true;

                p.Data.MetaSettings.Title = "Site title";
                p.Data.MetaSettings.Date = new DateTime(2024, 3, 5);
                p.Data.MetaSettings.CacheControl = Consts.CacheControls.NoStore;
                p.Data.GeneralSettings.UrlProject = "https://example.org/help";
                p.Data.ChmExportData.Language = 3;
                p.Data.ChmExportData.ThemeName = "Dark";
                p.Data.ChmExportData.ButtonPrint = true;
                p.Data.HelpExporterData.WindowWidth = 640;
                p.Data.FTPSettings.Servername = "127.0.0.1";
                p.Data.FTPSettings.Password = "secret";
                p.Data.FTPSettings.Synchronize = true;
                p.Data.Design.Template = "<html><body><!-- content --></body></html>";
                p.Data.Design.Placeholders[0].Content = "Changed";
                int placeholders = p.Data.Design.Placeholders.Count;

                p.Logic.SelectNode(ref a1);
                p.Editor.Text = "# A1 page";
                a1.NodeSettings.MetaSettings.Keywords = "one;two";
                p.Data.ExportPath = "/tmp/out";
                p.Logic.SaveProject();

                string a1Id = a1.Id;
                p.Logic.LoadProject(p.File);
                ProjectData d = p.Data;

                Assert.Equal(new[] { "A", "B" }, d.Root.Children.Select(n => n.Label));
                DirectoryNode loadedA = d.Root.Children[0];
                Assert.True(loadedA.Expanded);
                Assert.False(d.Root.Children[1].Expanded);
                Assert.Equal(a1Id, loadedA.Children.Single().Id);
                Assert.Equal(a1Id, d.LastSelectedNodeID);
                Assert.Equal("/tmp/out", d.ExportPath);

                Assert.Equal("Site title", d.MetaSettings.Title);
                Assert.Equal(new DateTime(2024, 3, 5), d.MetaSettings.Date);
                Assert.Equal(Consts.CacheControls.NoStore, d.MetaSettings.CacheControl);
                Assert.Equal("https://example.org/help", d.GeneralSettings.UrlProject);
                Assert.Equal(3, d.ChmExportData.Language);
                Assert.Equal("Dark", d.ChmExportData.ThemeName);
                Assert.True(d.ChmExportData.ButtonPrint);
                Assert.Equal(640, d.HelpExporterData.WindowWidth);
                Assert.Equal("127.0.0.1", d.FTPSettings.Servername);
                Assert.Equal("secret", d.FTPSettings.Password);
                Assert.True(d.FTPSettings.Synchronize);
                Assert.Equal("<html><body><!-- content --></body></html>", d.Design.Template);
                Assert.Equal("Changed", d.Design.Placeholders[0].Content);
                Assert.Equal(placeholders, d.Design.Placeholders.Count);

                // The page text and its own meta tags.
                DirectoryNode page = loadedA.Children.Single();
                Assert.Equal("# A1 page", File.ReadAllText(TreeHelper.GetFullPathForNode(page, "index.md")));
                page.Load();
                Assert.Equal("one;two", page.NodeSettings.MetaSettings.Keywords);

                // Without its template file the project still loads, with an empty template.
                File.Delete(p.Folder("_internal", "template.html"));
                p.Logic.LoadProject(p.File);
                Assert.Equal("", p.Data.Design.Template);
            }
        }

        [Fact]
        public void PagesAreCreatedRenamedMovedAndDeletedOnDisk()
        {
            using (TempProject p = new TempProject())
            {
                Recorder recorder = new Recorder();
                p.Data.Register(recorder);
                try
                {
                    DirectoryNode docs = p.AddPage(p.Data.Root, "Docs");
                    DirectoryNode news = p.AddPage(p.Data.Root, "News");
                    Assert.True(Directory.Exists(p.Folder("Docs")));
                    // The disk watcher notifies from its own thread.
                    lock (recorder.Types) Assert.Contains(Notification.Type.RefeshProjectView, recorder.Types);

                    p.Logic.RenameNode(news, "Blog");
                    p.Logic.RefreshProject(true);
                    Assert.False(Directory.Exists(p.Folder("News")));
                    Assert.True(Directory.Exists(p.Folder("Blog")));
                    Assert.Null(p.Page("News"));
                    Assert.Equal("Blog", p.Data.RenameData.NodeLabel);
                    DirectoryNode blog = p.Page("Blog");

                    File.WriteAllText(TreeHelper.GetFullPathForNode(blog, "index.md"), "# Blog");
                    p.Logic.CopyNode(blog, docs, true);
                    p.Logic.RefreshProject(true);
                    Assert.False(Directory.Exists(p.Folder("Blog")));
                    Assert.Equal("# Blog", File.ReadAllText(p.Folder("Docs", "Blog", "index.md")));
                    Assert.Same(docs, p.Page("Blog").Parent);

                    p.Logic.DeleteDirectoryNode(docs);
                    p.Logic.RefreshProject(true);
                    Assert.False(Directory.Exists(p.Folder("Docs")));
                    Assert.Empty(p.Data.Root.Children);
                }
                finally
                {
                    p.Data.UnRegister(recorder);
                }
            }
        }

        [Fact]
        public void CutPageIsPastedBelowAnotherButNotIntoItself()
        {
            using (TempProject p = new TempProject())
            {
                DirectoryNode a = p.AddPage(p.Data.Root, "A");
                DirectoryNode a1 = p.AddPage(a, "A1");
                DirectoryNode b = p.AddPage(p.Data.Root, "B");

                TreeCutCopyPaste.Cut(a);
                Assert.False(TreeCutCopyPaste.Paste(a1));
                Assert.True(Directory.Exists(p.Folder("A", "A1")));

                Assert.True(TreeCutCopyPaste.Paste(b));
                p.Logic.RefreshProject(true);
                Assert.True(Directory.Exists(p.Folder("B", "A", "A1")));
                Assert.False(Directory.Exists(p.Folder("A")));
                // A cut page is pasted once.
                Assert.False(TreeCutCopyPaste.CanPaste());

                TreeCutCopyPaste.Copy(p.Page("A1"));
                Assert.True(TreeCutCopyPaste.Paste(p.Page("B")));
                Assert.True(TreeCutCopyPaste.Paste(p.Page("B")));
                Assert.True(Directory.Exists(p.Folder("B", "A1")));
                Assert.True(Directory.Exists(p.Folder("B", "A12")));
                Assert.True(Directory.Exists(p.Folder("B", "A", "A1")));
            }
        }

        [Fact]
        public void ArchiveZipsTheProjectFolder()
        {
            using (TempProject p = new TempProject())
            {
                p.Logic.CreateInitialTemplate();
                p.AddPage(p.Data.Root, "Docs");
                File.WriteAllText(p.Folder("Docs", "index.md"), "# Docs");
                string zip = Path.Combine(p.Root, "site.zip");

                p.Logic.Archive(zip);

                using (ZipFile z = new ZipFile(zip))
                {
                    List<string> names = z.Cast<ZipEntry>().Select(e => e.Name).ToList();
                    Assert.Contains("Site" + Consts.PROJECT_FILE_EXT, names);
                    Assert.Contains("index.md", names);
                    Assert.Contains("Docs/index.md", names);
                    Assert.Contains("_internal/template.html", names);
                }
            }
        }

        [Fact]
        public void TreeFollowsTheDiskAndKeepsKnownPages()
        {
            using (TempProject p = new TempProject())
            {
                DirectoryNode a = p.AddPage(p.Data.Root, "A");
                a.Expanded = true;
                string id = a.Id;
                Directory.CreateDirectory(p.Folder("A", "Sub"));
                File.WriteAllText(p.Folder("A", "picture.png"), "x");
                Directory.CreateDirectory(p.Folder("Gone"));
                p.Logic.RefreshProject(false);
                Directory.Delete(p.Folder("Gone"));

                p.Logic.RefreshProject(false);

                DirectoryNode again = p.Page("A");
                Assert.Same(a, again);
                Assert.Equal(id, again.Id);
                Assert.True(again.Expanded);
                Assert.Null(p.Page("Gone"));
                Assert.Same(a, p.Page("Sub").Parent);
                Assert.Equal(new[] { "picture.png" }, again.Files.Select(f => f.Label));
                Assert.Same(a, again.Files[0].Parent);
            }
        }

        [Fact]
        public void PageFilesLeaveOutThePageTextAndItsSettings()
        {
            using (TempProject p = new TempProject())
            {
                DirectoryNode a = p.AddPage(p.Data.Root, "A");
                p.Logic.SelectNode(ref a);
                p.Editor.Text = "# A";
                p.Logic.SaveSelectedNode(p.Editor.Text);
                File.WriteAllText(p.Folder("A", "doc.pdf"), "x");

                Assert.True(File.Exists(p.Folder("A", NodeSettings.FILENAME)));
                Assert.Equal(new[] { "doc.pdf" }, TreeHelper.GetFilesForNode(a, true).Select(f => f.Label));
            }
        }

        [Fact]
        public void PageDepthCountsFoldersAlsoAfterLoading()
        {
            using (TempProject p = new TempProject())
            {
                DirectoryNode a = p.AddPage(p.Data.Root, "A");
                p.AddPage(a, "A1");
                p.Logic.SaveProject();
                p.Logic.LoadProject(p.File);

                // A loaded root has a placeholder parent; the depth still starts at 0.
                Assert.NotNull(p.Data.Root.Parent);
                Assert.Equal(0, TreeHelper.GetNodeDepth(p.Data.Root));
                Assert.Equal(2, TreeHelper.GetNodeDepth(p.Page("A1")));
                Assert.Equal("../../", InformationManagerLogic.Export.ExportHelper.GetGoBack(TreeHelper.GetNodeDepth(p.Page("A1"))));
            }
        }
    }
}
