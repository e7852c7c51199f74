using System.IO;
using InformationManager.Tests.Logic;
using InformationManagerLogic;
using InformationManagerLogic.Export.Macro;
using InformationManagerLogic.HtmlEditor;
using InformationManagerLogic.Model;
using InformationManagerLogic.UIGenerators;
using Xunit;

namespace InformationManager.Tests.HtmlEditor
{
    /// <summary>
    /// The logic the HTML page editor (NetrixHtmlEditor) works with: the page split into head
    /// and body, imported HTML files, cleaned and stripped HTML, macros and the preview.
    /// </summary>
    public class HtmlDocumentTests
    {
        [Fact]
        public void PageIsSplitAndPutBackWithItsHeadAndANewBody()
        {
            string page = "<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<title>T</title>\r\n</head>\r\n<BODY class=\"x\">\r\n<p>old</p>\r\n</BODY>\r\n</html>";
            var document = new EditorHtmlDocument();
            document.SetHTML(page);

            Assert.Equal("\r\n<p>old</p>\r\n", document.Body);
            Assert.Equal(page, document.GetHTMLDocument());

            document.Body = "<h1>new</h1>";
            Assert.Equal("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<title>T</title>\r\n</head>\r\n<BODY class=\"x\"><h1>new</h1></BODY>\r\n</html>", document.GetHTMLDocument());
        }

        [Fact]
        public void TextWithoutBodyIsTheBodyOfAnEmptyPage()
        {
            var document = new EditorHtmlDocument();
            document.SetHTML("<p>first</p>");
            Assert.Equal("<p>first</p>", document.Body);

            // A page read before does not leave its head behind.
            document.SetHTML("<html><head><title>T</title></head><body>a</body></html>");
            document.SetHTML("<p>b</p>");
            string html = document.GetHTMLDocument();
            Assert.DoesNotContain("<title>", html);
            Assert.Matches(@"^<html>\s*<head>\s*</head>\s*<body><p>b</p>\s*</body>\s*</html>$", html);
        }

        [Fact]
        public void CleanerTakesOutWhatMshtmlAddsAndKeepsTheRest()
        {
            string html = "<p><a href=\"about:blank#top\">Top</a> <a href=\"about:page.html\">Page</a> <img src=\"about:pic.png\">"
                + "<?xml:namespace prefix = o ns = \"urn:schemas-microsoft-com:office:office\" /><o:p>Word</o:p>"
                + " <a href=\"https://example.org/about:x\">Ext</a></p>";

            Assert.Equal("<p><a href=\"#top\">Top</a> <a href=\"page.html\">Page</a> <img src=\"pic.png\">Word"
                + " <a href=\"https://example.org/about:x\">Ext</a></p>", new HtmlCleaner().Clean(html));
        }

        [Fact]
        public void StripperLeavesTheWordsOfTheText()
        {
            string html = "<h1>Title</h1><p>One <b>tw</b>o &amp; three</p><table><tr><td>a</td><td>b</td></tr></table>"
                + "<!-- note --><script>var x = 1;</script><style>p { }</style>";

            string text = HtmlStripper.RemoveTags(html);

            Assert.DoesNotContain("<", text);
            Assert.Contains("One two &amp; three", text);
            // Word count as the editor takes it: cells and blocks stay apart, inline tags join.
            Assert.Equal(7, StringUtils.CountWords(text));
        }

        [Fact]
        public void TableClassesAreTakenApartAndPutTogetherAgain()
        {
            var generator = new HtmlTableGenerator();
            generator.SetCSS(" wide table-hover  table wide ");

            Assert.True(generator.Table);
            Assert.True(generator.Hover);
            Assert.False(generator.Striped);
            Assert.Equal("wide", generator.OtherClasses);

            generator.Table = false;
            generator.Bordered = true;
            generator.OtherClasses = "wide table-bordered";
            Assert.Equal("table-bordered table-hover wide", generator.GetCSS());
        }
    }

    [Collection(ProjectLogicCollection.Name)]
    public class HtmlPageTests
    {
        [Fact]
        public void ImportedHtmlFileBringsItsFilesIntoThePage()
        {
            using (TempProject p = new TempProject())
            {
                DirectoryNode page = p.AddPage(p.Data.Root, "Imported");
                File.WriteAllText(p.Folder("Imported", "logo.png"), "already there");

                string source = Path.Combine(p.Root, "outside");
                Directory.CreateDirectory(Path.Combine(source, "img"));
                File.WriteAllText(Path.Combine(source, "img", "logo.png"), "logo");
                File.WriteAllText(Path.Combine(source, "doc.pdf"), "pdf");
                File.WriteAllText(Path.Combine(source, "page.html"),
                    "<html><head><title>Old</title><link rel=\"stylesheet\" href=\"style.css\"></head><body>\n"
                    + "<img src=\"img/logo.png\"><img src='img/logo.png'> <a href=\"doc.pdf#p2\">PDF</a>"
                    + " <a href=\"https://example.org/\">Web</a> <a href=\"#top\">Top</a> <img src=\"missing.png\">\n</body></html>");

                string body = new HtmlImporter().LoadDocument(Path.Combine(source, "page.html"), page);

                Assert.Equal("\n<img src=\"logo1.png\"><img src=\"logo1.png\"> <a href=\"doc.pdf\">PDF</a>"
                    + " <a href=\"https://example.org/\">Web</a> <a href=\"#top\">Top</a> <img src=\"missing.png\">\n", body);
                Assert.Equal("already there", File.ReadAllText(p.Folder("Imported", "logo.png")));
                Assert.Equal("logo", File.ReadAllText(p.Folder("Imported", "logo1.png")));
                Assert.Equal("pdf", File.ReadAllText(p.Folder("Imported", "doc.pdf")));
                Assert.False(File.Exists(p.Folder("Imported", "style.css")));
            }
        }

        [Fact]
        public void MacroInsertedByTheHtmlEditorRunsInThePreviewOfTheBody()
        {
            using (TempProject p = new TempProject())
            {
                DirectoryNode page = p.AddPage(p.Data.Root, "About Us");
                p.Logic.SelectNode(ref page);
                var document = new EditorHtmlDocument();
                document.SetHTML("<html><head><title>Head title</title></head><body>"
                    + MacroProcessor.ConvertToHtmlMakro(new NodeNameMacro().GetTag())
                    + "<p>*as typed*</p>\n\n    <p>indented</p></body></html>");

                string preview = File.ReadAllText(p.Logic.GeneratePreview(document.Body, NodeSettings.EditorType.OnlineEditor));

                Assert.Contains("<div>About Us</div><p>*as typed*</p>\n\n    <p>indented</p>", preview);
                Assert.DoesNotContain("Head title", preview);
            }
        }
    }
}
