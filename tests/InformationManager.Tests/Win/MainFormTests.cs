using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using InformationManager.Tests.Logic;
using InformationManagerLogic;
using InformationManagerLogic.Model;
using InformationManagerWin;
using InformationManagerWin.Dialogs;
using InformationManagerWin.UILogic;
using Xunit;

namespace InformationManager.Tests.Win
{
    /// <summary>
    /// The main window with a temp folder for its projects; the window has a handle but is not
    /// shown, so its start sequence does not run.
    /// </summary>
    internal sealed class TestWindow : IDisposable
    {
        public readonly string Root;
        public readonly MainForm Form;
        public readonly InformationManager.Tests.Editor.PlainPageEditor Editor = new InformationManager.Tests.Editor.PlainPageEditor();
        // The user's recent projects, which the window's projects enter, are put back.
        private readonly KeptUserFile _lru = new KeptUserFile(RecentlyUsedProjects.FILENAME);

        public TestWindow()
        {
            AppSettings.Lang = "en";
            // The program starts without a project; earlier tests leave theirs in ProjectLogic.
            ProjectLogic.Instance.ProjectData.Init();
            Root = Path.Combine(Path.GetTempPath(), "imwin_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            Form = new MainForm();
            // The window's Markdown editor hosts WPF, which Mono lacks: it gets a plain one.
            typeof(MainForm).GetField("_editor", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(Form, Editor);
            // Shown, the window creates these handles; Mono's ListView keeps no selection without.
            IntPtr handle = Form.Handle;
            handle = Tree.Handle;
            handle = Files.Handle;
        }

        public ProjectData Data { get { return ProjectLogic.Instance.ProjectData; } }

        public TreeView Tree { get { return UiDriver.Field<TreeView>(Form, "treeProject"); } }

        public ListView Files { get { return UiDriver.Field<ListView>(Form, "listFiles"); } }

        public ToolStripMenuItem Menu(string name)
        {
            return UiDriver.Field<ToolStripMenuItem>(Form, name);
        }

        public string NewProjectFile(string name = "Site")
        {
            return Path.Combine(Root, name + Consts.PROJECT_FILE_EXT);
        }

        public void CreateProject()
        {
            Assert.True(Form.CreateProject(NewProjectFile()));
        }

        public string Folder(params string[] parts)
        {
            return Path.Combine(Data.ProjectPath, Path.Combine(parts));
        }

        public TreeNode Node(string label)
        {
            return All(Tree.Nodes).FirstOrDefault(n => n.Text == label);
        }

        public static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in All(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        public DirectoryNode Page(string label)
        {
            return TreeHelper.GetNode(Node(label).Tag as string);
        }

        public void Select(string label)
        {
            Tree.SelectedNode = Node(label);
        }

        public string[] FileList()
        {
            return Files.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(s => s).ToArray();
        }

        public string MakeFile(string name, string content = "x")
        {
            string dir = Path.Combine(Root, "source");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, name);
            File.WriteAllText(file, content);
            return file;
        }

        public void Dispose()
        {
            Form.Dispose();
            try { Directory.Delete(Root, true); } catch { }
            _lru.Dispose();
        }
    }

    [Collection(ProjectLogicCollection.Name)]
    public class MainFormTests
    {
        [Fact]
        public void NewProjectShowsItsTreeAndStartPageAndEntersTheRecentMenu()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();

                    Assert.True(File.Exists(w.Folder("index.md")));
                    TreeNode root = Assert.Single(w.Tree.Nodes.Cast<TreeNode>());
                    Assert.Equal(AppResources.TreeViewLogic_Content, root.Text);
                    Assert.Equal(w.Data.Root.Id, root.Tag);
                    Assert.Equal(2, root.ImageIndex);
                    Assert.Same(root, w.Tree.SelectedNode);
                    // The marked start page is the one in the editor, as a click on it would load it.
                    Assert.Same(w.Data.Root, w.Data.SelectedNode);
                    Assert.Equal(File.ReadAllText(w.Folder("index.md")), w.Editor.PageText);
                    Assert.True(w.Editor.EditorEnabled);
                    Assert.Contains(w.Data.ProjectFileName, w.Form.Text);

                    ToolStripMenuItem recent = w.Menu("menuFileRecent");
                    Assert.Equal(w.Data.ProjectFileName, recent.DropDownItems[0].Tag);
                    Assert.True(w.Menu("menuExport").Enabled);
                }
            });
        }

        [Fact]
        public void NewProjectInAnExistingFolderIsRefused()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    string open = w.Data.ProjectFileName;
                    string caption = null;
                    UiDriver.WhenMessageBox("OK", (c, t) => caption = c);

                    Assert.False(w.Form.CreateProject(w.NewProjectFile()));

                    Assert.Equal(AppResources.MainForm_Error, caption);
                    Assert.Equal(open, w.Data.ProjectFileName);
                }
            });
        }

        [Fact]
        public void OpenedProjectShowsPagesByIdWithContextMenuAndExpandedState()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    w.Form.AddPage(w.Data.Root, "A");
                    w.Form.AddPage(w.Page("A"), "A1");
                    w.Form.AddPage(w.Data.Root, "B");
                    w.Node("A").Expand();
                    w.Menu("menuSave").PerformClick();
                    string file = w.Data.ProjectFileName;

                    w.Form.OpenProject(file);

                    TreeNode a = w.Node("A");
                    DirectoryNode pageA = w.Data.Root.Children.Single(n => n.Label == "A");
                    Assert.Equal(pageA.Id, a.Tag);
                    Assert.True(pageA.Expanded);
                    Assert.True(a.IsExpanded);
                    Assert.False(w.Node("B").IsExpanded);
                    Assert.Equal(pageA.Children[0].Id, w.Node("A1").Tag);
                    Assert.Equal(UiDriver.Field<ContextMenuStrip>(w.Form, "contextMenuTree"), w.Node("A1").ContextMenuStrip);
                    Assert.Equal(1, a.ImageIndex);
                    Assert.Equal(0, w.Node("A1").ImageIndex);
                }
            });
        }

        [Fact]
        public void PagesAreAddedRenamedAndDeleted()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();

                    w.Form.AddPage(w.Data.Root, "Intro");
                    Assert.True(Directory.Exists(w.Folder("Intro")));
                    Assert.Equal("Intro", w.Tree.SelectedNode.Text);

                    w.Form.RenamePage(w.Page("Intro"), "Start");
                    Assert.False(Directory.Exists(w.Folder("Intro")));
                    Assert.True(Directory.Exists(w.Folder("Start")));
                    Assert.Null(w.Node("Intro"));
                    Assert.Equal("Start", w.Tree.SelectedNode.Text);
                    Assert.Equal(w.Page("Start").Id, w.Tree.SelectedNode.Tag);

                    UiDriver.WhenMessageBox("Yes");
                    w.Menu("menuDeletePage").PerformClick();
                    Assert.False(Directory.Exists(w.Folder("Start")));
                    Assert.Null(w.Node("Start"));
                }
            });
        }

        [Fact]
        public void NewPageDialogRefusesAnExistingOrInvalidNameAndTakesAGoodOne()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    w.Form.AddPage(w.Data.Root, "A");
                    w.Select(AppResources.TreeViewLogic_Content);
                    List<string> refusals = new List<string>();

                    // Each name is typed and confirmed; a refused name leaves the dialog open.
                    Action<string, Action> answer = null;
                    answer = (name, next) => UiDriver.When<InputDialog>(dlg =>
                    {
                        UiDriver.Find<TextBox>(dlg).Text = name;
                        if (next != null)
                        {
                            UiDriver.WhenMessageBox("OK", (caption, text) => { refusals.Add(text); next(); });
                        }
                        UiDriver.Find<Button>(dlg, b => b.DialogResult == DialogResult.OK).PerformClick();
                    });
                    answer("A", () => answer("x/y", () => answer("B", null)));

                    w.Menu("menuNewPage").PerformClick();

                    Assert.Equal(2, refusals.Count);
                    Assert.NotEqual(refusals[0], refusals[1]);
                    Assert.True(Directory.Exists(w.Folder("B")));
                    Assert.Equal("B", w.Tree.SelectedNode.Text);
                }
            });
        }

        [Fact]
        public void CutPasteMovesAPageAndCopyPasteDuplicatesIt()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    w.Form.AddPage(w.Data.Root, "A");
                    w.Form.AddPage(w.Data.Root, "B");
                    File.WriteAllText(w.Folder("A", "index.md"), "# A");

                    w.Select("A");
                    w.Menu("menuCutPage").PerformClick();
                    w.Select("B");
                    Assert.True(w.Menu("menuPastePage").Enabled);
                    w.Menu("menuPastePage").PerformClick();

                    Assert.False(Directory.Exists(w.Folder("A")));
                    Assert.Equal("# A", File.ReadAllText(w.Folder("B", "A", "index.md")));
                    Assert.Equal("B", w.Node("A").Parent.Text);
                    Assert.False(w.Menu("menuPastePage").Enabled);
                    // The move drops the page in the editor; the tree marks no page either.
                    Assert.Null(w.Tree.SelectedNode);
                    Assert.Null(w.Data.SelectedNode);

                    w.Select("B");
                    Assert.Same(w.Page("B"), w.Data.SelectedNode);
                    w.Menu("menuCopyPage").PerformClick();
                    // A page cannot go into itself.
                    Assert.False(w.Form.PastePage(w.Page("B")));
                    w.Select(AppResources.TreeViewLogic_Content);
                    w.Menu("menuPastePage").PerformClick();

                    Assert.True(File.Exists(w.Folder("B", "A", "index.md")));
                    Assert.True(Directory.Exists(w.Folder("B2", "A")));
                    Assert.NotNull(w.Node("B2"));
                }
            });
        }

        [Fact]
        public void DraggedPageMovesBelowTheTargetPage()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    w.Form.AddPage(w.Data.Root, "A");
                    w.Form.AddPage(w.Data.Root, "B");

                    w.Form.MovePage(w.Page("B"), w.Page("A"));

                    Assert.True(Directory.Exists(w.Folder("A", "B")));
                    Assert.False(Directory.Exists(w.Folder("B")));
                    Assert.Equal("A", w.Node("B").Parent.Text);
                    Assert.Equal(w.Data.SelectedNode?.Id, w.Tree.SelectedNode?.Tag as string);
                }
            });
        }

        [Fact]
        public void FilesOfAPageAreAddedListedCopiedAndDeleted()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    w.Form.AddPage(w.Data.Root, "A");
                    string photo = w.MakeFile("photo.png");

                    // A folder among the dropped names is passed over; a taken name gets a number.
                    w.Form.AddFiles(w.Page("A"), new[] { photo, Path.GetDirectoryName(photo) });
                    w.Form.AddFiles(w.Page("A"), new[] { photo });

                    Assert.Equal(new[] { "photo.png", "photo1.png" }, w.FileList());
                    Assert.True(File.Exists(w.Folder("A", "photo1.png")));

                    string target = Path.Combine(w.Root, "copies");
                    Directory.CreateDirectory(target);
                    foreach (ListViewItem item in w.Files.Items) item.Selected = true;
                    w.Form.CopyFilesTo(w.Files.SelectedItems.Cast<ListViewItem>().Select(i => (FileNode)i.Tag).ToList(), target);
                    Assert.True(File.Exists(Path.Combine(target, "photo1.png")));

                    w.Files.Items[0].Selected = false;
                    UiDriver.WhenMessageBox("Yes");
                    w.Menu("menuFileDelete").PerformClick();

                    Assert.Equal(new[] { "photo.png" }, w.FileList());
                    Assert.False(File.Exists(w.Folder("A", "photo1.png")));

                    // With "Optimize file names" on, a name with special characters is offered web-safe.
                    w.Data.GeneralSettings.OptimizeFileNames = true;
                    UiDriver.When<OptimizeFileNameDialog>(dlg => UiDriver.Field<Button>(dlg, "buttonOK").PerformClick());
                    w.Form.AddFiles(w.Page("A"), new[] { w.MakeFile("my photo.png") });
                    Assert.True(File.Exists(w.Folder("A", "my_photo.png")));
                }
            });
        }

        private class RefreshCounter : Utils.Observer.IObserver
        {
            public int Count;

            public void Notify(Utils.Observer.Notification n)
            {
                if (n.NotificationType == Utils.Observer.Notification.Type.RefeshProjectView)
                {
                    Interlocked.Increment(ref Count);
                }
            }
        }

        [Fact]
        public void ChangesOnDiskReachTheTreeOnceWithoutARefreshLoop()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    w.Form.AddPage(w.Data.Root, "A");
                    w.Select("A");
                    RefreshCounter counter = new RefreshCounter();
                    w.Data.Register(counter);
                    try
                    {
                        Directory.CreateDirectory(w.Folder("External"));
                        File.WriteAllText(w.Folder("A", "notes.txt"), "x");

                        UiDriver.Pump(() => w.Node("External") != null && w.FileList().Contains("notes.txt"));
                        // Reading the folders for the refresh must not count as a change again.
                        UiDriver.Pump(() => false, 1500, false);
                        int settled = counter.Count;
                        UiDriver.Pump(() => false, 1500, false);

                        Assert.InRange(settled, 1, 3);
                        Assert.Equal(settled, counter.Count);
                    }
                    finally
                    {
                        w.Data.UnRegister(counter);
                    }

                    // The merge takes a tree that has no nodes yet as well.
                    TreeView empty = new TreeView();
                    new RefreshTreeView().Refresh(empty, w.Data.Root, null);
                    Assert.Empty(empty.Nodes);
                }
            });
        }

        [Fact]
        public void RenameDialogNamesFilesByPatternAndRefusesIdenticalNames()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    w.Form.AddPage(w.Data.Root, "A");
                    w.Form.AddFiles(w.Page("A"), new[] { w.MakeFile("one.png"), w.MakeFile("two.png") });
                    foreach (ListViewItem item in w.Files.Items) item.Selected = true;

                    string refusal = null;
                    string[] preview = null;
                    Action<string, bool> answer = null;
                    answer = (pattern, last) => UiDriver.When<RenameDialog>(dlg =>
                    {
                        UiDriver.Find<TextBox>(dlg).Text = pattern;
                        if (!last)
                        {
                            UiDriver.WhenMessageBox("OK", (caption, text) => { refusal = text; answer("pic_[N]_[C]", true); });
                        }
                        else
                        {
                            preview = UiDriver.Find<ListView>(dlg).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                        }
                        UiDriver.Find<Button>(dlg, b => b.Text == "Rename").PerformClick();
                    });
                    answer("same", false);

                    w.Menu("menuFileRename").PerformClick();

                    Assert.Equal(AppResources.RenameDialog_MessageSameName, refusal);
                    // The counter follows the order of the selected files.
                    Assert.Equal(new[] { "1.png", "2.png" }, preview.Select(n => n.Substring(n.LastIndexOf('_') + 1)).OrderBy(n => n));
                    Assert.Contains(preview, n => n.StartsWith("pic_one_"));
                    Assert.Contains(preview, n => n.StartsWith("pic_two_"));
                    Assert.Equal(preview.OrderBy(n => n), w.FileList());
                    Assert.False(File.Exists(w.Folder("A", "same.png")));

                    // Built without files, the dialog takes a pattern all the same.
                    using (RenameDialog empty = new RenameDialog())
                    {
                        UiDriver.Find<TextBox>(empty).Text = "[N]";
                    }
                }
            });
        }

        [Fact]
        public void ArchiveHoldsTheSavedProjectFolder()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    w.Form.AddPage(w.Data.Root, "A");
                    File.WriteAllText(w.Folder("A", "index.md"), "# A");
                    string zip = Path.Combine(w.Root, "site.zip");

                    w.Form.ArchiveProject(zip);

                    using (ZipFile archive = new ZipFile(zip))
                    {
                        List<string> names = archive.Cast<ZipEntry>().Select(e => e.Name).ToList();
                        Assert.Contains("index.md", names);
                        Assert.Contains("Site" + Consts.PROJECT_FILE_EXT, names);
                        Assert.Contains("A/index.md", names);
                    }
                }
            });
        }

        [Fact]
        public void HtmlExportRunsInTheProgressDialogAndKeepsTheTestVersionNote()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    w.Form.AddPage(w.Data.Root, "Intro");
                    // The new page is open: its text is typed into the editor.
                    w.Editor.PageText = "# Hello page";
                    string target = Path.Combine(w.Root, "web");
                    Directory.CreateDirectory(target);
                    ClosingProgressDialog();

                    w.Form.ExportHtml(target);

                    Assert.Equal(target, w.Data.ExportPath);
                    Assert.Contains("Hello page", File.ReadAllText(Path.Combine(target, "Intro", "index.html")));
                    string first = File.ReadAllText(Path.Combine(target, "index.html"));
                    Assert.False(KeyLogic.GetInstance().IsRegistered());
                    Assert.Contains(KeyLogic.GetInstance().GetTestVersionHtml().Trim(), first);
                }
            });
        }

        [Fact]
        public void HelpExplorerExportPutsThePagesAndSettingsIntoContent()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    w.Form.AddPage(w.Data.Root, "Intro");
                    w.Data.HelpExporterData.Title = "My help";
                    string target = Path.Combine(w.Root, "help");
                    Directory.CreateDirectory(target);
                    ClosingProgressDialog();

                    w.Form.ExportHelpExplorer(target);

                    Assert.True(File.Exists(Path.Combine(target, "content", "Intro", "index.html")));
                    Assert.Contains("Title=My help", File.ReadAllText(Path.Combine(target, "content", "settings.ini")));
                    Assert.Equal(target, w.Data.HelpExporterData.ExportDir);
                }
            });
        }

        [Fact]
        public void ChmExportWritesTheHelpProjectForTheChosenFile()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    w.Form.AddPage(w.Data.Root, "Intro");
                    string chm = Path.Combine(w.Root, "help.chm");
                    ClosingProgressDialog();

                    w.Form.ExportChm(chm);

                    // Without the help compiler (not on this machine) the project stays uncompiled.
                    string folder = Path.Combine(Path.GetTempPath(), "im_chm_export");
                    Assert.Contains("Compiled file=" + chm, File.ReadAllText(Path.Combine(folder, "chm_project.hhp")));
                    Assert.Contains("Intro", File.ReadAllText(Path.Combine(folder, "toc.hhc")));
                    Assert.True(File.Exists(Path.Combine(folder, "Intro", "index.html")));
                }
            });
        }

        /// <summary>
        /// Waits until the progress dialog offers "Close" and clicks it.
        /// </summary>
        private static void ClosingProgressDialog()
        {
            UiDriver.When<ProgressDialog>(
                dlg => UiDriver.Find<Button>(dlg).PerformClick(),
                dlg => UiDriver.Find<Button>(dlg).Text == AppResources.ProgressDialog_Close);
        }

        [Fact]
        public void MissingRecentProjectIsReportedAndDroppedFromTheMenu()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    string gone = w.Data.ProjectFileName;
                    w.Form.CreateProject(w.NewProjectFile("Other"));
                    ToolStripMenuItem recent = w.Menu("menuFileRecent");
                    Assert.Contains(recent.DropDownItems.Cast<ToolStripItem>(), i => (string)i.Tag == gone);
                    Directory.Delete(Path.GetDirectoryName(gone), true);

                    string text = null;
                    UiDriver.WhenMessageBox("OK", (c, t) => text = t);
                    recent.DropDownItems.Cast<ToolStripItem>().First(i => (string)i.Tag == gone).PerformClick();

                    Assert.Equal(AppResources.MainForm_ProjectFileDoesNotExist, text);
                    Assert.DoesNotContain(recent.DropDownItems.Cast<ToolStripItem>(), i => (string)i.Tag == gone);
                    Assert.DoesNotContain(gone, RecentlyUsedProjects.GetInstance().Items);
                    Assert.EndsWith("Other" + Consts.PROJECT_FILE_EXT, w.Data.ProjectFileName);
                }
            });
        }

        [Fact]
        public void AtStartTheStartupDialogOpensARecentProject()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    string file = w.Data.ProjectFileName;
                    // A start without a project on the command line.
                    w.Data.Init();
                    // One start in ten shows the reminder first; it lets the user go after its countdown.
                    UiDriver.When<NagDialog>(d => UiDriver.Field<Button>(d, "buttonContinue").PerformClick(),
                        d => UiDriver.Field<Button>(d, "buttonContinue").Enabled);
                    UiDriver.When<StartupDialog>(dlg =>
                    {
                        UiDriver.Field<ListBox>(dlg, "listLRU").SelectedItem = file;
                        UiDriver.Field<Button>(dlg, "buttonOpenLRU").PerformClick();
                    });

                    w.Form.Show();
                    UiDriver.Pump(() => w.Data.ProjectFileName == file);

                    Assert.Equal(w.Data.Root.Id, w.Tree.Nodes[0].Tag);
                    Assert.Equal(AppResources.MainForm_TestVersion, UiDriver.Field<ToolStripStatusLabel>(w.Form, "statusInfo").Text);
                }
            });
        }

        [Fact]
        public void RegisteringWithAWrongKeyIsRefusedAndTheTestVersionStays()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    string refusal = null;
                    UiDriver.When<NagDialog>(dlg =>
                    {
                        UiDriver.Field<Button>(dlg, "buttonRegister").PerformClick();
                        UiDriver.Field<TextBox>(dlg, "textBoxUser").Text = "Tester";
                        UiDriver.Field<TextBox>(dlg, "textBoxKey").Text = "1-2-3";
                        UiDriver.WhenMessageBox("OK", (caption, text) =>
                        {
                            refusal = caption;
                            // The dialog lets the user go once its countdown has run out.
                            UiDriver.When<NagDialog>(d => UiDriver.Field<Button>(d, "buttonContinue").PerformClick(),
                                d => UiDriver.Field<Button>(d, "buttonContinue").Enabled);
                        });
                        UiDriver.Field<Button>(dlg, "buttonRegisterNow").PerformClick();
                    });

                    w.Menu("menuRegister").PerformClick();

                    Assert.Equal(AppResources.NagDialog_WrongKeyTitle, refusal);
                    Assert.False(KeyLogic.GetInstance().IsRegistered());
                    Assert.Equal(AppResources.MainForm_TestVersion, UiDriver.Field<ToolStripStatusLabel>(w.Form, "statusInfo").Text);
                }
            });
        }

        [Fact]
        public void FileWithSpecialCharactersIsAddedUnderTheConfirmedWebSafeName()
        {
            UiDriver.Run(() =>
            {
                using (TempProject p = new TempProject())
                {
                    DirectoryNode page = p.AddPage(p.Data.Root, "A");
                    p.Logic.SelectNode(ref page);
                    string source = Path.Combine(p.Root, "\u00dcber mein Bild (1).png");
                    File.WriteAllText(source, "x");

                    string proposed = null;
                    UiDriver.When<OptimizeFileNameDialog>(dlg =>
                    {
                        proposed = UiDriver.Field<TextBox>(dlg, "edtNewName").Text;
                        UiDriver.Field<Button>(dlg, "buttonOK").PerformClick();
                    });
                    string added = OptimizeFileNameLogic.OptimizeFileNameAndAdd(source, p.Logic);

                    Assert.Equal("Ueber_mein_Bild_1.png", proposed);
                    Assert.Equal(proposed, added);
                    Assert.True(File.Exists(p.Folder("A", added)));

                    // Without confirmation the file keeps its own name.
                    UiDriver.When<OptimizeFileNameDialog>(dlg => UiDriver.Field<Button>(dlg, "buttonCancel").PerformClick());
                    Assert.Equal(Path.GetFileName(source), OptimizeFileNameLogic.OptimizeFileNameAndAdd(source, p.Logic));
                    Assert.True(File.Exists(p.Folder("A", Path.GetFileName(source))));
                }
            });
        }

        [Fact]
        public void TextsComeInTheLanguageOfTheUICulture()
        {
            UiDriver.Run(() =>
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de");
                using (StartupDialog dlg = new StartupDialog())
                {
                    Assert.Equal("Neues Projekt...", UiDriver.Field<Button>(dlg, "buttonNew").Text);
                }
                Assert.Equal("Fehler", AppResources.MainForm_Error);

                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
                using (StartupDialog dlg = new StartupDialog())
                {
                    Assert.Equal("New project...", UiDriver.Field<Button>(dlg, "buttonNew").Text);
                }
                Assert.Equal("Error", AppResources.MainForm_Error);
            });
        }

        [Fact]
        public void UrlIsTakenFromTheClipboardOnlyWhenItIsOne()
        {
            UiDriver.Run(() =>
            {
                Clipboard.SetText("  https://example.org/help/page.html  ");
                Assert.Equal("https://example.org/help/page.html", MainForm.GetURLFromClipboard());

                Clipboard.SetText("just some words");
                Assert.Equal("", MainForm.GetURLFromClipboard());
            });
        }
    }
}
