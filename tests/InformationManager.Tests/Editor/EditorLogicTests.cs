using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using InformationManager.Tests.Logic;
using InformationManagerLogic;
using InformationManagerLogic.FileOperations;
using InformationManagerLogic.Images;
using InformationManagerLogic.Model;
using InformationManagerLogic.Table;
using InformationManagerLogic.UIGenerators;
using Xunit;

namespace InformationManager.Tests.Editor
{
    /// <summary>
    /// The logic the Markdown editor calls: tables, links, images, abbreviations, closing letters,
    /// Bootstrap snippets, the preview and moving pages.
    /// </summary>
    public class EditorLogicTests
    {
        private static readonly string NL = Environment.NewLine;

        [Fact]
        public void SelectedTableIsParsedAndWrittenBackUnchanged()
        {
            string table = "| Name | Size |" + NL + "| --- | --- |" + NL + "| a.png | 12 |" + NL + "| b.png |  |" + NL;
            Assert.True(TableParser.IsTable(table));

            TableModel model = new TableParser().ParseTable(table);
            Assert.Equal(3, model.Rows);
            Assert.Equal(2, model.Cols);
            Assert.Equal("a.png", model.Model[1, 0]);
            Assert.Equal("", model.Model[2, 1]);

            Assert.Equal(table, new TableGenerator(model).GenerateTable());
        }

        [Fact]
        public void TableRulesForPaddingShortRowsResizingAndDeleting()
        {
            // Rows with fewer cells are filled up; escaped pipes stay inside a cell.
            TableModel model = new TableParser().ParseTable("A | B | C\n-|-|-\n1 | x\\|y");
            Assert.Equal(3, model.Cols);
            Assert.Equal("x\\|y", model.Model[1, 1]);
            Assert.Equal("", model.Model[1, 2]);

            model.FillWithSpaces = true;
            model.Model[1, 0] = "longer";
            Assert.Equal(
                "| A      | B    | C   |" + NL + "| ------ | ---- | --- |" + NL + "| longer | x\\|y |     |" + NL,
                new TableGenerator(model).GenerateTable());

            // Growing keeps the cells; deleting a row or column shifts the rest.
            model.Rows = 3;
            model.Cols = 4;
            Assert.Equal("longer", model.Model[1, 0]);
            Assert.Equal("", model.Model[2, 3]);
            model.DeleteCol(0);
            model.DeleteRow(0);
            Assert.Equal(3, model.Cols);
            Assert.Equal(2, model.Rows);
            Assert.Equal("x\\|y", model.Model[0, 0]);
        }

        [Fact]
        public void TextWithoutSeparatorRowIsNoTable()
        {
            Assert.False(TableParser.IsTable("| a | b |\n| c | d |"));
            Assert.False(TableParser.IsTable(""));
            Assert.Throws<FormatException>(() => new TableParser().ParseTable("just text"));
        }

        [Fact]
        public void ImagesLinksAndAbbreviations()
        {
            EditorLogic logic = new EditorLogic();

            Assert.Equal("![Logo](logo.png \"Our logo\")", logic.GenerateImage("logo.png", "Logo", "Our logo", ""));
            // Markdown has no caption: with one the image becomes an HTML figure.
            Assert.Equal("<figure role=\"group\"><img src=\"logo.png\" alt=\"Logo\"><figcaption>The logo</figcaption></figure>",
                logic.GenerateImage("logo.png", "Logo", "", "The logo"));
            Assert.Equal("<img src=\"a.png\" alt=\"A\" title=\"T\">", logic.GenerateImageHTML("a.png", "A", "T", " "));

            Assert.Equal("<abbr title=\"HyperText Markup Language\">HTML</abbr>", logic.GenerateAbbreviation("HTML", "HyperText Markup Language"));

            Assert.Equal("[Docs](docs/index.html \"\")", logic.GenerateLink("Docs", "docs/index.html", "", false, ""));
            Assert.Equal("[file.pdf](file.pdf \"\")", logic.GenerateLink("", "file.pdf", "", false, ""));
            Assert.Equal("<a href=\"http://x.org\" title=\"X\" target=\"_blank\" rel=\"nofollow\">X site</a>",
                logic.GenerateLink("X site", "http://x.org", "X", true, "nofollow"));
        }

        [Fact]
        public void ClosingLetterOnlyBeforeBlankOrEnd()
        {
            EditorLogic logic = new EditorLogic();
            Assert.Equal(")", logic.GetClosingLetter("(", null));
            Assert.Equal("]", logic.GetClosingLetter("[", " "));
            Assert.Equal("}", logic.GetClosingLetter("{", "\n"));
            Assert.Equal("\"", logic.GetClosingLetter("\"", null));
            Assert.Null(logic.GetClosingLetter("(", "a"));
            Assert.Null(logic.GetClosingLetter("a", null));
            Assert.Null(logic.GetClosingLetter(null, null));
        }

        [Fact]
        public void BootstrapSnippets()
        {
            Assert.Equal("<a href=\"page.html\" class=\"btn btn-danger btn-sm disabled\" role=\"button\" target=\"_blank\">Go</a>",
                new BootstrapButtonGenerator().Generate("Go", 5, 2, 2, "page.html", "_blank"));
            // Nothing chosen yet (-1) and no URL: the first entries and "#".
            Assert.Equal("<a href=\"#\" class=\"btn btn-default\" role=\"button\">Go</a>",
                new BootstrapButtonGenerator().Generate("Go", -1, 0, 0, "", ""));

            Assert.Equal("<div class=\"alert alert-warning\" role=\"alert\">" + NL + "Careful" + NL + "</div>",
                new BootstrapAlertGenerator().Generate("Careful", 2));
            Assert.Equal("<div class=\"well well-lg\">" + NL + "Note" + NL + "</div>",
                new BootstrapWellGenerator().Generate("Note", 1));
            Assert.Equal("<div class=\"page-header\">" + NL + "<h1>Title <small>Sub</small></h1>" + NL + "</div>",
                new BootstrapPageHeaderGenerator().Generate("Title", "Sub"));
            Assert.Equal("<div class=\"jumbotron\">" + NL + "<h1>Hi</h1>" + NL + "<p>Text</p>" + NL
                + "<p><a class=\"btn btn-primary btn-lg\" href=\"more.html\" role=\"button\">More</a></p>" + NL + "</div>",
                new BootstrapJumbotronGenerator().Generate("Hi", "Text", true, "More", "more.html", 1, 1));
        }

        [Fact]
        public void MediaFilesAreKnownByExtension()
        {
            Assert.True(FileSystem.IsAudio("song.MP3"));
            Assert.True(FileSystem.IsVideo("clip.webm"));
            Assert.False(FileSystem.IsAudio("clip.mp4"));
            Assert.False(FileSystem.IsVideo("picture.png"));
        }

        [Fact]
        public void CopyCursorHoldsItsPreviewFrameAndALargerFont()
        {
            CursorBuilderFileCopy cursor = new CursorBuilderFileCopy(2, new List<Image> { new Bitmap(20, 20) });
            Bitmap bitmap = cursor.CursorBitmap();
            // The frame ends inside the bitmap: its last column stays transparent.
            Assert.All(Enumerable.Range(0, bitmap.Height), y => Assert.Equal(0, bitmap.GetPixel(bitmap.Width - 1, y).A));

            cursor.TextFont = new Font(FontFamily.GenericSansSerif, 40);
            Assert.True(cursor.CursorBitmap().Width > bitmap.Width);
        }
    }

    [Collection(ProjectLogicCollection.Name)]
    public class EditorProjectTests
    {
        [Fact]
        public void PreviewConvertsMarkdownButKeepsHtmlOfTheHtmlEditor()
        {
            using (TempProject p = new TempProject())
            {
                DirectoryNode page = p.AddPage(p.Data.Root, "Docs");
                p.Logic.SelectNode(ref page);
                File.WriteAllText(TreeHelper.GetFullPathForNode(page, "pic.png"), "x");

                string md = p.Logic.GeneratePreview("# Title\n\n<!--nodename-->", NodeSettings.EditorType.Markdown);
                string html = File.ReadAllText(md);
                Assert.Contains("<h1", html);
                Assert.Contains("Title</h1>", html);
                Assert.Contains("Docs", html);
                Assert.DoesNotContain("<!-- content -->", html);
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(md), "pic.png")));
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(md), "_support", "css", "bootstrap.min.css")));

                string online = File.ReadAllText(p.Logic.GeneratePreview("# not a heading", NodeSettings.EditorType.OnlineEditor));
                Assert.Contains("# not a heading", online);
                Assert.DoesNotContain("<h1", online);
                // Each preview empties the folder of the one before.
                Assert.False(File.Exists(md));
            }
        }

        [Fact]
        public void HelpIdAndChmFolderAreSavedInTheMetaFile()
        {
            using (TempProject p = new TempProject())
            {
                DirectoryNode page = p.AddPage(p.Data.Root, "Help");
                p.Logic.SelectNode(ref page);
                page.NodeSettings.Save();
                page.NodeSettings.MetaSettings.HelpId = "10.2";
                page.NodeSettings.MetaSettings.ChmDirectory = true;
                p.Logic.SaveSelectedNode("text");

                string meta = File.ReadAllText(TreeHelper.GetFullPathForNode(page, NodeSettings.FILENAME));
                Assert.Contains("10.2", meta);

                NodeSettings again = new NodeSettings(page);
                again.Load();
                Assert.Equal("10.2", again.MetaSettings.HelpId);
                Assert.True(again.MetaSettings.ChmDirectory);
            }
        }

        [Fact]
        public void SelectedPageMovesUpAndDownAmongItsSiblings()
        {
            using (TempProject p = new TempProject())
            {
                DirectoryNode a = p.AddPage(p.Data.Root, "A");
                DirectoryNode b = p.AddPage(p.Data.Root, "B");
                DirectoryNode c = p.AddPage(p.Data.Root, "C");
                Func<string> order = () => string.Join("", p.Data.Root.Children.Select(n => n.Label));
                Assert.Equal("ABC", order());

                p.Logic.SelectNode(ref b);
                Assert.True(p.Logic.MoveSelectedElementUp(b));
                Assert.Equal("BAC", order());
                Assert.False(p.Logic.MoveSelectedElementUp(b));

                Assert.True(p.Logic.MoveSelectedElementDown(b));
                Assert.True(p.Logic.MoveSelectedElementDown(b));
                Assert.Equal("ACB", order());
                Assert.False(p.Logic.MoveSelectedElementDown(b));
            }
        }
    }
}
