using System.IO;
using System.Linq;
using System.Windows.Forms;
using InformationManager.Tests.Logic;
using InformationManager.Tests.Win;
using InformationManagerLogic;
using InformationManagerLogic.Model;
using InformationManagerWin;
using Xunit;

namespace InformationManager.Tests.Editor
{
    /// <summary>
    /// The main window and its page editor: pages shown on selection, saved when left, the word
    /// count, moving pages, links from the file list and the last page when a project opens.
    /// </summary>
    [Collection(ProjectLogicCollection.Name)]
    public class PageEditorJoinTests
    {
        [Fact]
        public void SelectedPageIsShownAndItsEditedTextSavedWhenLeftAndOnSave()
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
                    Assert.Same(w.Page("A"), w.Data.SelectedNode);
                    Assert.Equal("# A", w.Editor.PageText);
                    Assert.True(w.Editor.EditorEnabled && w.Editor.ToolbarEnabled && w.Editor.TimerActive);
                    Assert.True(w.Editor.SelectionUpdates > 0);

                    w.Editor.PageText = "# A edited";
                    w.Select("B");
                    Assert.Equal("# A edited", File.ReadAllText(w.Folder("A", "index.md")));
                    Assert.Equal("", w.Editor.PageText);

                    w.Editor.PageText = "# B";
                    w.Menu("menuSave").PerformClick();
                    Assert.Equal("# B", File.ReadAllText(w.Folder("B", "index.md")));

                    // Without a selected page the editor is emptied and locked.
                    ProjectLogic.Instance.UnselectNode();
                    Assert.Equal("", w.Editor.PageText);
                    Assert.False(w.Editor.EditorEnabled || w.Editor.ToolbarEnabled || w.Editor.TimerActive);
                    Assert.Equal("# B", File.ReadAllText(w.Folder("B", "index.md")));
                }
            });
        }

        [Fact]
        public void WordCountOfThePageOrOfTheSelectionIsInTheStatusBar()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    ToolStripStatusLabel words = UiDriver.Field<ToolStripStatusLabel>(w.Form, "statusWords");
                    w.Data.SelectedWordCount = 0;
                    w.Data.WordCount = 12;
                    Assert.Equal(AppResources.MainForm_Words + " 12", words.Text);
                    w.Data.SelectedWordCount = 3;
                    w.Data.WordCount = 12;
                    Assert.Equal(string.Format(AppResources.MainForm_WordsSelected, 3), words.Text);
                    w.Data.SelectedWordCount = 0;
                }
            });
        }

        [Fact]
        public void SelectedPageMovesUpAndDownInProjectAndTree()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    w.Form.AddPage(w.Data.Root, "A");
                    w.Form.AddPage(w.Data.Root, "B");
                    w.Select("B");

                    w.Menu("menuMoveUp").PerformClick();
                    Assert.Equal(new[] { "B", "A" }, w.Data.Root.Children.Select(n => n.Label));
                    Assert.Equal(new[] { "B", "A" }, w.Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Equal("B", w.Tree.SelectedNode.Text);

                    w.Menu("menuMoveDown").PerformClick();
                    Assert.Equal(new[] { "A", "B" }, w.Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Equal(new[] { "A", "B" }, w.Data.Root.Children.Select(n => n.Label));
                }
            });
        }

        [Fact]
        public void FileListInsertsLinksOfTheSelectedFilesIntoThePage()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    w.Form.AddPage(w.Data.Root, "A");
                    w.Select("A");
                    w.Form.AddFiles(w.Page("A"), new[] { w.MakeFile("doc.pdf"), w.MakeFile("pic.png") });
                    foreach (ListViewItem item in w.Files.Items) item.Selected = true;

                    w.Menu("menuFileInsertLink").PerformClick();
                    Assert.Equal(new[] { "doc.pdf", "pic.png" }, w.Editor.InsertedLinks.OrderBy(n => n));
                }
            });
        }

        [Fact]
        public void OpenedProjectShowsItsLastPageWithTheCaret()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    w.Form.AddPage(w.Data.Root, "A");
                    w.Form.AddPage(w.Data.Root, "B");
                    w.Select("B");
                    w.Editor.PageText = "Text of page B";
                    w.Data.SelectedNodeCaret = 5;
                    w.Menu("menuSave").PerformClick();
                    string file = w.Data.ProjectFileName;
                    w.Form.Dispose();

                    // The program started anew opens the project.
                    using (TestWindow again = new TestWindow())
                    {
                        again.Form.OpenProject(file);

                        Assert.Equal("B", again.Data.SelectedNode.Label);
                        Assert.Equal("B", again.Tree.SelectedNode.Text);
                        Assert.Equal("Text of page B", again.Editor.PageText);
                        Assert.Equal(5, again.Editor.Caret);
                        Assert.True(again.Editor.EditorEnabled);
                    }
                }
            });
        }
    }
}
