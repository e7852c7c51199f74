using System.IO;
using System.Linq;
using System.Windows.Forms;
using InformationManager.Tests.Logic;
using InformationManager.Tests.Win;
using InformationManagerLogic;
using InformationManagerLogic.Export.Macro;
using InformationManagerLogic.Model;
using InformationManagerLogic.Table;
using InformationManagerWin.controls;
using InformationManagerWin.EditorDialogs;
using InformationManagerWin.Generator;
using Xunit;

namespace InformationManager.Tests.Editor
{
    /// <summary>
    /// The WinForms parts the Markdown editor is made of and the dialogs it opens (the editor
    /// itself hosts WPF and is not created here).
    /// </summary>
    [Collection(ProjectLogicCollection.Name)]
    public class EditorControlsTests
    {
        /// <summary>
        /// The page-settings side of an editor, joined as MarkdownControl joins it.
        /// </summary>
        private class PageSettingsEditor : AEditorControl
        {
            public readonly MetatagControl Meta = new MetatagControl();
            public readonly CheckBox Draft = new CheckBox();
            public readonly Label Title = new Label();

            public PageSettingsEditor()
            {
                _metatagControl = Meta;
                _checkBoxDraft = Draft;
                _labelTitle = Title;
                Meta.MetatagControlChanged += (sender, e) => UpdateModel();
            }

            public override void UpdateNodeSelection() { UpdateCommonControls(); }

            public override void UpdateModel() { UpdateCommonModel(); }
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void SearchFindsEveryMatchAndReplacesThem()
        {
            using (SearchControl search = new SearchControl())
            {
                search.SearchText = "aa";
                Assert.Equal(new[] { 0, 2, 6 }, search.indexesOfSearchText("aaaab AA", System.StringComparison.OrdinalIgnoreCase));

                search.SearchText = "a";
                search.ReplaceText = "bbb";
                Assert.Equal("bbb-bbb", search.replaceAll("a-a", System.StringComparison.Ordinal));
                // One match is replaced only where the text still is the search text.
                Assert.Equal("bbb-a", search.replace("a-a", 0));
                Assert.Equal("a-a", search.replace("a-a", 1));
                Assert.Equal("bbb-a", search.replace("A-a", 0));

                search.SearchText = "";
                Assert.Empty(search.indexesOfSearchText("abc", System.StringComparison.Ordinal));
            }
        }

        [Fact]
        public void PageSettingsGoFromTheMetaTabIntoTheMetaFileAndBack()
        {
            using (TempProject p = new TempProject())
            using (PageSettingsEditor editor = new PageSettingsEditor())
            {
                DirectoryNode page = p.AddPage(p.Data.Root, "Help");
                p.Logic.SelectNode(ref page);
                editor.UpdateNodeSelection();
                Assert.Equal("Help", editor.Title.Text);

                editor.Draft.Checked = true;
                editor.Meta.TextTitle = "Help page";
                editor.Meta.ChkNoIndex = true;
                editor.Meta.TextExpires = "3600";
                editor.UpdateModel();
                // Help ID and CHM folder reach the page through the tab's change event alone.
                editor.Meta.HelpId = "20";
                editor.Meta.ChmDirectory = true;
                p.Logic.SaveSelectedNode("# Help");

                NodeSettings saved = new NodeSettings(page);
                saved.Load();
                Assert.True(saved.IsDraft());
                Assert.Equal("Help page", saved.MetaSettings.Title);
                Assert.True(saved.MetaSettings.RobotsNoIndex);
                Assert.Equal("20", saved.MetaSettings.HelpId);
                Assert.True(saved.MetaSettings.ChmDirectory);
                Assert.Equal(3600, saved.MetaSettings.SecondsExpires);

                using (PageSettingsEditor other = new PageSettingsEditor())
                {
                    page.NodeSettings.Load();
                    other.UpdateNodeSelection();
                    Assert.True(other.Draft.Checked);
                    Assert.Equal("Help page", other.Meta.TextTitle);
                    Assert.Equal("20", other.Meta.HelpId);
                    Assert.True(other.Meta.ChmDirectory);
                    Assert.Equal("3600", other.Meta.TextExpires);
                }

                // Pasted text that is no number stores no seconds.
                editor.Meta.TextExpires = "1h";
                Assert.Equal(-1, page.NodeSettings.MetaSettings.SecondsExpires);
            }
        }

        [Fact]
        public void TableDialogKeepsCellEditsWhenARowOrColumnIsDeleted()
        {
            UiDriver.Run(() =>
            {
                using (MarkdownTableDialog dlg = new MarkdownTableDialog())
                {
                    dlg.TableModel = new TableModel(3, 3);
                    dlg.Show();
                    DataGridView grid = UiDriver.Field<DataGridView>(dlg, "gridContent");
                    UiDriver.Pump(() => grid.Rows.Count == 3);
                    grid.Rows[2].Cells[2].Value = "kept";
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    UiDriver.Field<ToolStripMenuItem>(dlg, "deleteRowToolStripMenuItem").PerformClick();
                    grid.Rows[1].Cells[1].Value = "also kept";
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    UiDriver.Field<ToolStripMenuItem>(dlg, "deleteColumnToolStripMenuItem").PerformClick();
                    Assert.Equal("kept", dlg.TableModel.Model[1, 1]);
                    Assert.Equal("also kept", dlg.TableModel.Model[1, 0]);
                }
            });
        }

        [Fact]
        public void LinkDialogGivesTheLinkOfThePickedPageOrFile()
        {
            using (TempProject p = new TempProject())
            {
                DirectoryNode a = p.AddPage(p.Data.Root, "A");
                DirectoryNode b = p.AddPage(p.Data.Root, "B");
                DirectoryNode b1 = p.AddPage(b, "B 1");
                File.WriteAllText(TreeHelper.GetFullPathForNode(a, "doc.pdf"), "x");
                p.Logic.SelectNode(ref a);

                using (LinkDialog dlg = new LinkDialog(a, "http://example.org"))
                {
                    Assert.Equal("http://example.org", dlg.Link);
                    TreeView pages = Find<TreeView>(dlg, "treePages");
                    pages.SelectedNode = pages.Nodes[0].Nodes[1].Nodes[0];
                    Assert.Equal("../B/B_1/index.html", dlg.Link);

                    ListBox files = Find<ListBox>(dlg, "listFiles");
                    Assert.Equal(new object[] { "doc.pdf" }, files.Items.Cast<object>());
                    files.SelectedIndex = 0;
                    Assert.Equal("doc.pdf", dlg.Link);
                }

                // The CHM start page is a path from the project root.
                using (LinkDialog dlg = new LinkDialog(p.Data.Root, true))
                {
                    TreeView pages = Find<TreeView>(dlg, "treePages");
                    pages.SelectedNode = pages.Nodes[0].Nodes[1].Nodes[0];
                    Assert.Equal("B/B_1/index.html", dlg.Link);
                }
            }
        }

        [Fact]
        public void ImageDialogOffersOnlyThePagesImages()
        {
            using (TempProject p = new TempProject())
            {
                DirectoryNode a = p.AddPage(p.Data.Root, "A");
                File.WriteAllText(TreeHelper.GetFullPathForNode(a, "doc.pdf"), "x");
                File.WriteAllText(TreeHelper.GetFullPathForNode(a, "photo.jpg"), "no image data");
                p.Logic.SelectNode(ref a);

                using (ImageDialog dlg = new ImageDialog(a, "selected words"))
                {
                    ListBox images = Find<ListBox>(dlg, "listImages");
                    Assert.Equal(new object[] { "photo.jpg" }, images.Items.Cast<object>());
                    images.SelectedIndex = 0;
                    Assert.Equal("photo.jpg", dlg.Link);
                    Assert.Equal("selected words", dlg.AlternateText);
                }
            }
        }

        [Fact]
        public void MacroDialogListsPageMacrosAndForTheTemplateAlsoTheInternalOnes()
        {
            using (MacroDialog editor = new MacroDialog(MacroDialog.MODE.EDITOR))
            using (MacroDialog global = new MacroDialog(MacroDialog.MODE.GLOBAL))
            {
                string[] pageMacros = Find<ListBox>(editor, "listMacros").Items.Cast<string>().ToArray();
                string[] templateMacros = Find<ListBox>(global, "listMacros").Items.Cast<string>().ToArray();

                string center = new CenterMacro().GetName();
                string menu = new InternalMenuNavBarMacro().GetName();
                Assert.Contains(center, pageMacros);
                Assert.Contains(new NodeNameMacro().GetName(), pageMacros);
                Assert.DoesNotContain(menu, pageMacros);
                Assert.DoesNotContain("", pageMacros);
                Assert.Equal(pageMacros.Concat(new[] { menu }).OrderBy(n => n), templateMacros.OrderBy(n => n));

                ListBox list = Find<ListBox>(editor, "listMacros");
                list.SelectedIndex = list.Items.IndexOf(center);
                Assert.Equal("<!--center-->", editor.SelectedMacro.GetTag());
            }
        }

        [Fact]
        public void GeneratorPreviewShowsTheSnippetWithBootstrap()
        {
            string file = GeneratorPreview.Generate("<div class=\"well\">Note</div>");
            string html = File.ReadAllText(file);
            Assert.Contains("<div class=\"well\">Note</div>", html);
            Assert.Contains("_support/css/bootstrap.min.css", html);
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(file), "_support", "css", "bootstrap.min.css")));
        }
    }
}
