using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GuruComponents.Netrix.WebEditing.Elements;
using InformationManager.Tests.Logic;
using InformationManager.Tests.Win;
using InformationManagerLogic.Model;
using InformationManagerWin.controls;
using InformationManagerWin.EditorDialogs;
using InformationManagerWin.UILogic;
using Xunit;

namespace InformationManager.Tests.HtmlEditor
{
    /// <summary>
    /// The parts of the HTML page editor that run without it: the formatting of selected table
    /// cells and the table dialog.
    /// </summary>
    public class HtmlEditorDialogTests
    {
        /// <summary>
        /// A selected table cell: its content and attributes.
        /// </summary>
        private class Cell : IElement
        {
            public readonly Dictionary<string, string> Attributes = new Dictionary<string, string>();

            public Cell(string html) { InnerHtml = html; }

            public string TagName { get { return "td"; } }
            public string InnerHtml { get; set; }
            public string InnerText { get; set; }
            public string GetAttribute(string name) { string v; return Attributes.TryGetValue(name, out v) ? v : null; }
            public void SetAttribute(string name, object value) { Attributes[name] = value.ToString(); }
            public void RemoveAttribute(string name) { Attributes.Remove(name); }
            public void SetStyle(string style) { Attributes["style"] = style; }
            public void InsertAdjacentElement(InsertWhere where, IElement element) { }
        }

        [Fact]
        public void SelectedCellsAreFormattedAndAlignedTogether()
        {
            var logic = new HTMLEditorLogic();
            Cell[] cells = { new Cell("a"), new Cell(" <b>b</b> "), new Cell("<b>c</b> <b>d</b>") };

            // No cell selection: the text formatting alone applies.
            logic.ApplyTagToTableCellSelection(null, "b");

            logic.ApplyTagToTableCellSelection(cells, "b");
            Assert.Equal(new[] { "<b>a</b>", " <b>b</b> ", "<b><b>c</b> <b>d</b></b>" }, cells.Select(c => c.InnerHtml));

            // All bold: the second click takes it away again.
            logic.ApplyTagToTableCellSelection(cells, "b");
            Assert.Equal(new[] { "a", "b", "<b>c</b> <b>d</b>" }, cells.Select(c => c.InnerHtml));

            logic.ApplyAlignToCell(cells, "justify");
            Assert.All(cells, c => Assert.Equal("justify", c.GetAttribute("align")));
        }

        [Fact]
        public void TableDialogGivesClassAndStyleAndKeepsThemWhenEditing()
        {
            using (var dlg = new InsertTableDlg())
            {
                Assert.Equal(3, dlg.Generator.Rows);
                Assert.Equal(3, dlg.Generator.Columns);
                Assert.Equal("table", dlg.Generator.GetCSS());
                Assert.Equal("", dlg.Generator.GetStyle());
            }

            using (var dlg = new InsertTableDlg())
            {
                dlg.EditMode = true;
                dlg.SetEditData("prices table table-striped", " width: 50%; ");

                Assert.Equal("Edit table", dlg.Text);
                Assert.False(dlg.Controls.Find("groupBoxSize", true).Single().Enabled);
                Assert.Equal("prices", dlg.Controls.Find("textClasses", true).Single().Text);
                Assert.True(((CheckBox)dlg.Controls.Find("chkStriped", true).Single()).Checked);

                ((CheckBox)dlg.Controls.Find("chkBordered", true).Single()).Checked = true;
                Assert.Equal("table table-striped table-bordered prices", dlg.Generator.GetCSS());
                Assert.Equal("width: 50%;", dlg.Generator.GetStyle());
            }
        }
    }

    /// <summary>
    /// The main window gives the pages of a project whose standard editor is CKEditor or
    /// OnlineEditor to the HTML editor.
    /// </summary>
    [Collection(ProjectLogicCollection.Name)]
    public class HtmlEditorJoinTests
    {
        [Fact]
        public void PagesOfAnHtmlProjectGoToTheHtmlEditor()
        {
            UiDriver.Run(() =>
            {
                using (TestWindow w = new TestWindow())
                {
                    w.CreateProject();
                    Assert.Equal(NodeSettings.EditorType.Markdown, w.Form.GetPageEditorType());
                    w.Data.StandardEditorType = NodeSettings.EditorType.OnlineEditor;
                    Assert.Equal(NodeSettings.EditorType.OnlineEditor, w.Form.GetPageEditorType());
                    w.Data.StandardEditorType = NodeSettings.EditorType.CKEditor;
                    Assert.Equal(NodeSettings.EditorType.OnlineEditor, w.Form.GetPageEditorType());

                    // The HTML editor (MSHTML and WPF) cannot be made under Mono: a plain editor of
                    // its kind takes its place, and the window keeps it for this project.
                    w.Editor.EditorType = NodeSettings.EditorType.OnlineEditor;
                    w.Form.AddPage(w.Data.Root, "A");
                    w.Form.AddPage(w.Data.Root, "B");
                    string page = "<html><head></head><body><p>A</p></body></html>";
                    File.WriteAllText(w.Folder("A", "index.md"), page);
                    w.Select("A");

                    Assert.Same(w.Editor, UiDriver.Field<AEditorControl>(w.Form, "_editor"));
                    Assert.Equal(page, w.Editor.PageText);
                }
            });
        }
    }
}
