using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using DADocuments;
using InformationManager.Tests.Logic;
using InformationManagerLogic;
using InformationManagerLogic.DesignConfigLogic;
using InformationManagerLogic.Export.Macro;
using InformationManagerLogic.Model;
using Xunit;

namespace InformationManager.Tests.Settings
{
    /// <summary>
    /// What the settings dialog writes into the project: the design, the global files and the
    /// settings the project file keeps.
    /// </summary>
    [Collection(ProjectLogicCollection.Name)]
    public class ProjectSettingsTests
    {
        [Fact]
        public void DesignLogicWritesTheChosenTemplateIntoTheProject()
        {
            using (TempProject p = new TempProject())
            {
                DesignLogic logic = new DesignLogic();
                var template = logic.Templates[0];
                template.Breadcrump = false;
                template.Menubar = true;
                logic.SelectedTemplate = template;
                logic.SelectedNavMacro = logic.NavMacro.First(m => m is DirectoryTreeNavMacro);
                logic.UpdateModel();

                Design design = p.Data.Design;
                Assert.Equal(template.Name, design.TemplateName);
                Assert.False(design.BreadCrump);
                Assert.True(design.Menubar);
                Assert.Equal(template.CSSTemplate, design.CSS);
                Assert.Contains("<!--directorytreenav-->", design.Template);
                Assert.DoesNotContain("<!--treenav-->", design.Template);
                Assert.DoesNotContain("<!--breadcrumb-->", design.Template);
                // With the menu bar its markers go, its content stays.
                Assert.DoesNotContain("<!--menubarstart-->", design.Template);
                Assert.Contains("<!--menubarnav-->", design.Template);
                // UpdateModel saves the project.
                Assert.Equal(design.Template, File.ReadAllText(p.Folder("_internal", "template.html")));

                template.Menubar = false;
                logic.UpdateModel();
                Assert.DoesNotContain("<!--menubarnav-->", p.Data.Design.Template);
                Assert.DoesNotContain("navbar-brand", p.Data.Design.Template);
            }
        }

        [Fact]
        public void TemplateFileControllerAddsAndRemovesTemplateFiles()
        {
            using (TempProject p = new TempProject())
            {
                string source = Path.Combine(p.Root, "source");
                Directory.CreateDirectory(source);
                File.WriteAllText(Path.Combine(source, "site.css"), "a");
                File.WriteAllText(Path.Combine(source, "app.js"), "b");

                TemplateFileController.AddFile(Path.Combine(source, "site.css"));
                TemplateFileController.AddFile(Path.Combine(source, "app.js"));
                Assert.Equal(p.Folder("_internal", "files"), TemplateFileController.GetFileFolder());
                Assert.Equal(new[] { "app.js", "site.css" }, TemplateFileController.GetAllFiles());

                // A file of the same name replaces the one there.
                File.WriteAllText(Path.Combine(source, "site.css"), "changed");
                TemplateFileController.AddFile(Path.Combine(source, "site.css"));
                Assert.Equal("changed", File.ReadAllText(p.Folder("_internal", "files", "site.css")));

                TemplateFileController.RemoveFile("site.css");
                Assert.Equal(new[] { "app.js" }, TemplateFileController.GetAllFiles());
                Assert.False(File.Exists(p.Folder("_internal", "files", "site.css")));
            }
        }

        [Fact]
        public void SettingsOfTheDialogSurviveSavingAndLoadingTheProject()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            using (TempProject p = new TempProject())
            {
                try
                {
                    // A culture with a decimal comma must not change the stored margins.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");

                    ProjectData d = p.Data;
                    d.GeneralSettings.WebPImage = true;
                    d.GeneralSettings.AddHtmlSearch = true;
                    d.GeneralSettings.AutoSave = true;
                    d.GeneralSettings.Sitemap = true;
                    d.StandardEditorType = NodeSettings.EditorType.CKEditor;
                    d.HTMLDocument.BorderTop = 255;
                    d.HTMLDocument.BorderBottom = 100;
                    d.HTMLDocument.BorderLeft = 302.5;
                    d.HTMLDocument.BorderRight = 0;
                    d.HTMLDocument.DocInfos = false;
                    d.HTMLDocument.Header = "Manual";
                    d.HTMLDocument.Footer = "Page footer";
                    d.HTMLDocument.LeftBorderOptions = LeftBorderOptions.Mirrored;
                    d.ChmExportData.StartPage = "A/index.html";
                    d.ChmExportData.Title = "Help title";
                    d.ChmExportData.Language = 3;
                    d.ChmExportData.ThemeName = "Standard";
                    d.ChmExportData.WindowWidth = 640;
                    d.ChmExportData.ButtonPrint = true;
                    d.ChmExportData.AddRoot = false;
                    d.FTPSettings.Servername = "ftp.example.org";
                    d.FTPSettings.Username = "user";
                    d.FTPSettings.Password = "secret";
                    d.FTPSettings.NumThreads = 3;
                    d.FTPSettings.Synchronize = true;
                    d.Design.Placeholders.First(ph => ph.ID == "sitetitle").Content = "Changed title";

                    p.Logic.SaveProject();
                    p.Logic.LoadProject(p.File);

                    d = p.Data;
                    Assert.True(d.GeneralSettings.WebPImage);
                    Assert.True(d.GeneralSettings.AddHtmlSearch);
                    Assert.True(d.GeneralSettings.AutoSave);
                    Assert.True(d.GeneralSettings.Sitemap);
                    Assert.Equal(NodeSettings.EditorType.CKEditor, d.StandardEditorType);
                    Assert.Equal(new double[] { 255, 100, 302.5, 0 },
                        new[] { d.HTMLDocument.BorderTop, d.HTMLDocument.BorderBottom, d.HTMLDocument.BorderLeft, d.HTMLDocument.BorderRight });
                    Assert.False(d.HTMLDocument.DocInfos);
                    Assert.Equal("Manual", d.HTMLDocument.Header);
                    Assert.Equal("Page footer", d.HTMLDocument.Footer);
                    Assert.Equal(LeftBorderOptions.Mirrored, d.HTMLDocument.LeftBorderOptions);
                    Assert.Equal("A/index.html", d.ChmExportData.StartPage);
                    Assert.Equal("Help title", d.ChmExportData.Title);
                    Assert.Equal(3, d.ChmExportData.Language);
                    Assert.Equal("Standard", d.ChmExportData.ThemeName);
                    Assert.Equal(640, d.ChmExportData.WindowWidth);
                    Assert.True(d.ChmExportData.ButtonPrint);
                    Assert.False(d.ChmExportData.AddRoot);
                    Assert.Equal("ftp.example.org", d.FTPSettings.Servername);
                    Assert.Equal("secret", d.FTPSettings.Password);
                    Assert.Equal(3u, d.FTPSettings.NumThreads);
                    Assert.True(d.FTPSettings.Synchronize);
                    Assert.Equal("Changed title", d.Design.Placeholders.First(ph => ph.ID == "sitetitle").Content);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            }
        }

        [Fact]
        public void AProjectFileWithoutTheNewSettingsLoadsTheirDefaults()
        {
            using (TempProject p = new TempProject())
            {
                p.Data.StandardEditorType = NodeSettings.EditorType.CKEditor;
                p.Data.GeneralSettings.AutoSave = true;
                p.Data.HTMLDocument.Header = "Manual";
                p.Logic.SaveProject();

                // A project saved before these settings existed.
                XmlDocument doc = new XmlDocument();
                doc.Load(p.File);
                foreach (string xpath in new[] { "/xml/content/generalsettings/standardeditor", "/xml/content/generalsettings/autosave", "/xml/content/htmldocument" })
                {
                    XmlNode node = doc.SelectSingleNode(xpath);
                    node.ParentNode.RemoveChild(node);
                }
                doc.Save(p.File);

                // Loading it after a project that had them does not keep the earlier values.
                p.Logic.LoadProject(p.File);
                Assert.Equal(NodeSettings.EditorType.AvalonEdit, p.Data.StandardEditorType);
                Assert.False(p.Data.GeneralSettings.AutoSave);
                Assert.Equal("", p.Data.HTMLDocument.Header);
                Assert.Equal(200, p.Data.HTMLDocument.BorderTop);
            }
        }
    }
}
