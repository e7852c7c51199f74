using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using InformationManagerLogic.Model;
using InformationManagerLogic.Model.Template;

namespace InformationManagerLogic
{
    /// <summary>
    /// Writes a ProjectData to the project XML file, in the form LoadProjectLogic reads: the
    /// template and CSS go to _internal, the per-user state to .user/data.xml.
    /// </summary>
    class SaveProjectLogic
    {
        private XmlDocument _doc;

        public void Save(string fileName, ProjectData data)
        {
            // A new project has no file name yet; the paths below depend on it.
            data.ProjectFileName = fileName;

            _doc = new XmlDocument();
            XmlElement root = _doc.CreateElement("xml");
            _doc.AppendChild(root);
            XmlElement content = _doc.CreateElement("content");
            root.AppendChild(content);

            SaveGeneralSettings(content, data);
            SaveDesign(content, data);
            content.AppendChild(data.FTPSettings.WriteFTPSettingsToXML(_doc));
            SaveMetatagSettings(content, data);
            SaveHelpExplorerData(content, data);
            SaveCHMData(content, data);
            SaveHtmlDocument(content, data);

            XmlElement tree = _doc.CreateElement("treeContent");
            content.AppendChild(tree);
            tree.AppendChild(SaveNode(data.Root));

            XmlHelper.AddElement(_doc, content, "exportPath", data.ExportPath);

            _doc.Save(fileName);

            SaveTemplateFiles(data);
            SaveUserData(data);
        }

        private XmlElement SaveNode(DirectoryNode node)
        {
            XmlElement element = _doc.CreateElement("DirectoryNode");
            element.SetAttribute("Path", node.Path);
            element.SetAttribute("Expanded", node.Expanded.ToString());
            element.SetAttribute("Id", node.Id);

            foreach (DirectoryNode child in node.Children)
            {
                element.AppendChild(SaveNode(child));
            }
            return element;
        }

        private void SaveGeneralSettings(XmlElement content, ProjectData data)
        {
            XmlElement settings = _doc.CreateElement("generalsettings");
            content.AppendChild(settings);
            XmlHelper.AddElement(_doc, settings, "projecturl", data.GeneralSettings.UrlProject);
            XmlHelper.AddElement(_doc, settings, "autoexport", data.GeneralSettings.AutoExport);
            XmlHelper.AddElement(_doc, settings, "OptimizeFileNames", data.GeneralSettings.OptimizeFileNames);
            XmlHelper.AddElement(_doc, settings, "sitemap", data.GeneralSettings.Sitemap);
            XmlHelper.AddElement(_doc, settings, "imagesitemap", data.GeneralSettings.ImageSitemap);
            XmlHelper.AddElement(_doc, settings, "webpimage", data.GeneralSettings.WebPImage);
            XmlHelper.AddElement(_doc, settings, "addhtmlsearch", data.GeneralSettings.AddHtmlSearch);
            XmlHelper.AddElement(_doc, settings, "autosave", data.GeneralSettings.AutoSave);
            XmlHelper.AddElement(_doc, settings, "standardeditor", data.StandardEditorType.ToString());
        }

        private void SaveDesign(XmlElement content, ProjectData data)
        {
            XmlElement design = _doc.CreateElement("design");
            content.AppendChild(design);
            XmlHelper.AddElement(_doc, design, "TemplateName", data.Design.TemplateName);
            XmlHelper.AddElement(_doc, design, "Breadcrump", data.Design.BreadCrump);
            XmlHelper.AddElement(_doc, design, "Menubar", data.Design.Menubar);

            XmlElement placeholders = _doc.CreateElement("placeholders");
            design.AppendChild(placeholders);
            foreach (PlaceholderData ph in data.Design.Placeholders)
            {
                XmlElement placeholder = _doc.CreateElement("placeholder");
                placeholder.SetAttribute("id", ph.ID);
                XmlHelper.AddElement(_doc, placeholder, "name", ph.Name);
                XmlHelper.AddElement(_doc, placeholder, "description", ph.Description);
                XmlHelper.AddElement(_doc, placeholder, "content", ph.Content);
                placeholders.AppendChild(placeholder);
            }
        }

        private void SaveMetatagSettings(XmlElement content, ProjectData data)
        {
            MetaSettings meta = data.MetaSettings;
            XmlElement settings = _doc.CreateElement("metatagsettings");
            content.AppendChild(settings);
            XmlHelper.AddElement(_doc, settings, "title", meta.Title);
            XmlHelper.AddElement(_doc, settings, "author", meta.Author);
            XmlHelper.AddElement(_doc, settings, "description", meta.Description);
            XmlHelper.AddElement(_doc, settings, "keywords", meta.Keywords);
            XmlHelper.AddElement(_doc, settings, "robotsnoindex", meta.RobotsNoIndex);
            XmlHelper.AddElement(_doc, settings, "robotsnofollow", meta.RobotsNoFollow);
            XmlHelper.AddElement(_doc, settings, "isdate", meta.IsDate);
            XmlHelper.AddElement(_doc, settings, "istime", meta.IsTime);
            // The sortable form reads back with DateTime.TryParse in any culture.
            XmlHelper.AddElement(_doc, settings, "date", meta.Date.ToString("s"));
            XmlHelper.AddElement(_doc, settings, "time", meta.Time.ToString("s"));
            XmlHelper.AddElement(_doc, settings, "istelephone", meta.IsTelephone);
            XmlHelper.AddElement(_doc, settings, "recognizetelephone", meta.RecognizeTelephone);
            XmlHelper.AddElement(_doc, settings, "isdateexpires", meta.IsDateExpires);
            XmlHelper.AddElement(_doc, settings, "istimeexpires", meta.IsTimeExpires);
            XmlHelper.AddElement(_doc, settings, "dateexpires", meta.DateExpires.ToString("s"));
            XmlHelper.AddElement(_doc, settings, "timeexpires", meta.TimeExpires.ToString("s"));
            XmlHelper.AddElement(_doc, settings, "secondsexpires", meta.SecondsExpires);
            XmlHelper.AddElement(_doc, settings, "cachecontrol", (int)meta.CacheControl);
            XmlHelper.AddElement(_doc, settings, "ispragmacachecontrol", meta.IsPragmaCacheControl);
        }

        private void SaveHelpExplorerData(XmlElement content, ProjectData data)
        {
            HelpExporterData help = data.HelpExporterData;
            XmlElement settings = _doc.CreateElement("helpExplorerData");
            content.AppendChild(settings);
            XmlHelper.AddElement(_doc, settings, "Title", help.Title);
            XmlHelper.AddElement(_doc, settings, "ShowToolbar", help.ShowToolbar);
            XmlHelper.AddElement(_doc, settings, "StartMaximized", help.StartMaximized);
            XmlHelper.AddElement(_doc, settings, "WindowCenter", help.WindowCenter);
            XmlHelper.AddElement(_doc, settings, "WindowLeft", help.WindowLeft);
            XmlHelper.AddElement(_doc, settings, "WindowHeight", help.WindowHeight);
            XmlHelper.AddElement(_doc, settings, "WindowTop", help.WindowTop);
            XmlHelper.AddElement(_doc, settings, "WindowWidth", help.WindowWidth);
            XmlHelper.AddElement(_doc, settings, "ExportDir", help.ExportDir);
        }

        private void SaveCHMData(XmlElement content, ProjectData data)
        {
            CHMExportData chm = data.ChmExportData;
            XmlElement settings = _doc.CreateElement("CHMExport");
            content.AppendChild(settings);
            XmlHelper.AddElement(_doc, settings, "Title", chm.Title);
            XmlHelper.AddElement(_doc, settings, "Language", chm.Language);
            XmlHelper.AddElement(_doc, settings, "ExportFileName", chm.ExportFileName);
            XmlHelper.AddElement(_doc, settings, "ThemeName", chm.ThemeName);
            XmlHelper.AddElement(_doc, settings, "WindowWidth", chm.WindowWidth);
            XmlHelper.AddElement(_doc, settings, "WindowHeight", chm.WindowHeight);
            XmlHelper.AddElement(_doc, settings, "WindowLeft", chm.WindowLeft);
            XmlHelper.AddElement(_doc, settings, "WindowTop", chm.WindowTop);
            XmlHelper.AddElement(_doc, settings, "AddFullTextSearch", chm.AddFullTextSearch);
            XmlHelper.AddElement(_doc, settings, "ButtonHideShow", chm.ButtonHideShow);
            XmlHelper.AddElement(_doc, settings, "ButtonBack", chm.ButtonBack);
            XmlHelper.AddElement(_doc, settings, "ButtonForward", chm.ButtonForward);
            XmlHelper.AddElement(_doc, settings, "ButtonStop", chm.ButtonStop);
            XmlHelper.AddElement(_doc, settings, "ButtonRefresh", chm.ButtonRefresh);
            XmlHelper.AddElement(_doc, settings, "ButtonHome", chm.ButtonHome);
            XmlHelper.AddElement(_doc, settings, "ButtonOptions", chm.ButtonOptions);
            XmlHelper.AddElement(_doc, settings, "ButtonPrint", chm.ButtonPrint);
            XmlHelper.AddElement(_doc, settings, "AddRoot", chm.AddRoot);
            XmlHelper.AddElement(_doc, settings, "StartPage", chm.StartPage);
        }

        private void SaveHtmlDocument(XmlElement content, ProjectData data)
        {
            DADocuments.HTMLDocument document = data.HTMLDocument;
            XmlElement settings = _doc.CreateElement("htmldocument");
            content.AppendChild(settings);
            // The margins are written in the invariant culture so they read back on any machine.
            XmlHelper.AddElement(_doc, settings, "BorderTop", document.BorderTop.ToString(CultureInfo.InvariantCulture));
            XmlHelper.AddElement(_doc, settings, "BorderBottom", document.BorderBottom.ToString(CultureInfo.InvariantCulture));
            XmlHelper.AddElement(_doc, settings, "BorderLeft", document.BorderLeft.ToString(CultureInfo.InvariantCulture));
            XmlHelper.AddElement(_doc, settings, "BorderRight", document.BorderRight.ToString(CultureInfo.InvariantCulture));
            XmlHelper.AddElement(_doc, settings, "DocInfos", document.DocInfos);
            XmlHelper.AddElement(_doc, settings, "Header", document.Header);
            XmlHelper.AddElement(_doc, settings, "Footer", document.Footer);
            XmlHelper.AddElement(_doc, settings, "LeftBorderOptions", document.LeftBorderOptions.ToString());
        }

        /// <summary>
        /// The template and CSS are kept as files in _internal, where LoadDesign reads them first.
        /// </summary>
        private void SaveTemplateFiles(ProjectData data)
        {
            string dir = Path.Combine(data.ProjectPath, "_internal");
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.WriteAllText(Path.Combine(dir, "template.html"), data.Design.Template, Encoding.UTF8);
            File.WriteAllText(Path.Combine(dir, "additional.css"), data.Design.CSS, Encoding.UTF8);
        }

        private void SaveUserData(ProjectData data)
        {
            string dir = Path.Combine(data.ProjectPath, ".user");
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            string selected = data.SelectedNode != null ? data.SelectedNode.Id : data.LastSelectedNodeID;

            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("xml");
            doc.AppendChild(root);
            XmlElement content = doc.CreateElement("content");
            root.AppendChild(content);
            XmlHelper.AddElement(doc, content, "lastSelectedNodeID", selected);
            XmlHelper.AddElement(doc, content, "lastSelectedNodeCaret", data.SelectedNodeCaret);
            XmlHelper.AddElement(doc, content, "ExportPath", data.ExportPath);
            doc.Save(Path.Combine(dir, "data.xml"));
        }
    }
}
