/*
 * Reads a project file as XML into a ProjectData object. Load parses the file into _doc, then
 * fills general settings, design, FTP settings and meta tags, then the help-explorer, CHM and
 * HTML-document sections only when their nodes exist. It then builds the directory tree
 * recursively and finally overlays per-user data from a .user folder under the project path. The
 * private loaders all read _doc, so they work only after Load has parsed it. Missing nodes fall
 * back to the defaults passed to the GetNode helpers, while text that cannot be converted makes
 * the load throw.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using Logging;
using DALogic;
using System.IO;
using InformationManagerLogic.FileOperations;
using InformationManagerLogic.Model;


namespace InformationManagerLogic
{
    class LoadProjectLogic
    {
        /// <summary>
        /// The parsed project file, set by Load and read by every private loader here.
        /// </summary>
        private XmlDocument _doc;
        /// <summary>
        /// The parsed per-user file, kept apart from _doc so LoadUserData never reads the project
        /// document.
        /// </summary>
        private XmlDocument _docUser;

        /// <summary>
        /// Fills data in place rather than returning a new object. ProjectFileName is set before
        /// parsing, so it is already set even if Load then throws on a missing or malformed file.
        /// </summary>
        public void Load(string fileName, ProjectData data)
        {
            data.ProjectFileName = fileName;
            _doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced in the file are not fetched
            // while parsing.
            _doc.XmlResolver = null;
            _doc.Load(fileName);
            LoadGeneralSettings(data);
            LoadDesign(data);
            // GetElementsByTagName matches ftpsettings elements at any depth, not only under
            // /xml/content, and each match is passed on in document order.
            foreach (XmlNode ftpNode in _doc.GetElementsByTagName("ftpsettings"))
            {
                data.FTPSettings.ReadFTPSettingsFromXML(ftpNode);
            }

            LoadMetatagSettings(data);
            // Each of the three optional sections is loaded only when its node exists; otherwise
            // that part of data keeps its current values.
            if (_doc.SelectSingleNode("/xml/content/helpExplorerData") != null)
            {
                LoadHelpExplorerData(data);
            }
            if (_doc.SelectSingleNode("/xml/content/CHMExport") != null)
            {
                LoadCHMData(data);
            }
            if (_doc.SelectSingleNode("/xml/content/htmldocument") != null)
            {
                LoadHtmlDocument(data);
            }

            // Without this node, node is null and LoadNode throws, so every project file needs
            // /xml/content/treeContent/DirectoryNode.
            XmlNode node = _doc.SelectSingleNode("/xml/content/treeContent/DirectoryNode");
            // DirectoryNode is built with its parent, so the root gets this placeholder as parent.
            DirectoryNode parent = new DirectoryNode(null);
            data.Root = LoadNode(node, parent, data);
            // This export path holds only until LoadUserData runs: when a user data file exists,
            // its ExportPath replaces it, and becomes an empty string if that file lacks the node.
            data.ExportPath = GetNode(_doc, "/xml/content/exportPath", "");
            LoadUserData(data);
        }

        /// <summary>
        /// Builds the tree depth first, one DirectoryNode per XML node. Every child of node is
        /// treated as a directory element, so each must carry Path, Expanded and Id attributes; a
        /// missing one gives a null attribute and a NullReferenceException.
        /// </summary>
        private DirectoryNode LoadNode(XmlNode node, DirectoryNode parent, ProjectData data)
        {
            DirectoryNode n = new DirectoryNode(parent);
            n.Path = node.Attributes["Path"].InnerText;
            // Convert.ToBoolean accepts "True" or "false" in any case; any other text throws a
            // FormatException.
            n.Expanded = Convert.ToBoolean(node.Attributes["Expanded"].InnerText);
            n.Id = node.Attributes["Id"].InnerText;

            foreach (XmlNode child in node.ChildNodes)
            {
                n.Children.Add(LoadNode(child, n, data));
            }
            return n;
        }

        private void LoadDesign(ProjectData data)
        {
            // A missing TemplateName node gives the default "1".
            data.Design.TemplateName = GetNode(_doc, "/xml/content/design/TemplateName", "1");
            data.Design.BreadCrump = GetNode("/xml/content/design/Breadcrump", true);
            data.Design.Menubar = GetNode("/xml/content/design/Menubar", false);
            //Read template text either from file or node
            string fileName = Path.Combine(FileSystem.GetInternalPath(), "template.html");
            // A template.html in the internal path takes precedence over the template embedded in
            // the project file.
            if (File.Exists(fileName))
            {
                data.Design.Template = File.ReadAllText(fileName);
            }
            else
            {
                // Only the design node's own text, not that of its child settings, is the template.
                string template = GetNode(_doc, "/xml/content/design/text()", "");
                // If the design node or its text is missing, the empty string decodes to an empty
                // template. Text that is not valid Base64 throws a FormatException.
                data.Design.Template = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(template));
            }
            // The CSS comes only from this file; without additional.css, data.Design.CSS keeps its
            // current value.
            fileName = Path.Combine(FileSystem.GetInternalPath(), "additional.css");
            if (File.Exists(fileName))
            {
                data.Design.CSS = File.ReadAllText(fileName);
            }
            // Placeholders are appended to whatever data.Design.Placeholders already holds. Each
            // needs an id attribute and name, description and content children, or reading it
            // throws a NullReferenceException.
            XmlNodeList list = _doc.SelectNodes("/xml/content/design/placeholders/placeholder");
            if (list != null)
            {
                foreach (XmlNode node in list)
                {
                    InformationManagerLogic.Model.Template.PlaceholderData ph = new InformationManagerLogic.Model.Template.PlaceholderData();
                    ph.ID = node.Attributes["id"].InnerText;
                    ph.Name = node.SelectSingleNode("name").InnerText;
                    ph.Description = node.SelectSingleNode("description").InnerText;
                    ph.Content = node.SelectSingleNode("content").InnerText;
                    data.Design.Placeholders.Add(ph);
                }
            }
        }

        private void LoadMetatagSettings(ProjectData data)
        {
            data.MetaSettings.Title = XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/title", "");
            data.MetaSettings.Author = XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/author", "");
            data.MetaSettings.Description = XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/description", "");
            data.MetaSettings.Keywords = XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/keywords", "");
            data.MetaSettings.RobotsNoIndex = XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/robotsnoindex", false);
            data.MetaSettings.RobotsNoFollow = XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/robotsnofollow", false);
            data.MetaSettings.IsDate = XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/isdate", false);
            data.MetaSettings.IsTime = XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/istime", false);
            // TryParse uses the current culture, and on failure or empty text it sets the value to
            // DateTime.MinValue. A missing date therefore becomes MinValue rather than keeping an
            // earlier value.
            DateTime tmpDate;
            DateTime.TryParse(XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/date", ""), out tmpDate);
            DateTime tmpTime;
            DateTime.TryParse(XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/time", ""), out tmpTime);
            data.MetaSettings.Date = tmpDate;
            data.MetaSettings.Time = tmpTime;
            data.MetaSettings.IsTelephone = XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/istelephone", false);
            data.MetaSettings.RecognizeTelephone = XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/recognizetelephone", false);
            data.MetaSettings.IsDateExpires = XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/isdateexpires", false);
            data.MetaSettings.IsTimeExpires = XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/istimeexpires", false);
            // Reusing tmpDate and tmpTime carries nothing over, because TryParse always overwrites
            // its out value: an empty dateexpires yields MinValue, not the date read above.
            DateTime.TryParse(XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/dateexpires", ""), out tmpDate);
            DateTime.TryParse(XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/timeexpires", ""), out tmpTime);
            data.MetaSettings.DateExpires = tmpDate;
            data.MetaSettings.TimeExpires = tmpTime;
            // A missing node gives -1.
            data.MetaSettings.SecondsExpires = XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/secondsexpires", -1);
            // The stored integer is cast to CacheControls as it stands, and a missing node gives
            // 0.
            data.MetaSettings.CacheControl = (Consts.CacheControls)XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/cachecontrol", 0);
            data.MetaSettings.IsPragmaCacheControl = XmlHelper.GetNode(_doc, "/xml/content/metatagsettings/ispragmacachecontrol", false);
        }

        private void LoadHelpExplorerData(ProjectData data)
        {
            data.HelpExporterData.Title = GetNode(_doc, "/xml/content/helpExplorerData/Title", "Help Explorer");
            data.HelpExporterData.ShowToolbar = GetNode("/xml/content/helpExplorerData/ShowToolbar", true);
            data.HelpExporterData.StartMaximized = GetNode("/xml/content/helpExplorerData/StartMaximized", false);
            data.HelpExporterData.WindowCenter = GetNode("/xml/content/helpExplorerData/WindowCenter", true);
            // GetNode only replaces missing nodes. Text that is not an integer, such as "200px",
            // makes Convert.ToInt32 throw and aborts the whole load.
            data.HelpExporterData.WindowLeft = Convert.ToInt32(GetNode(_doc, "/xml/content/helpExplorerData/WindowLeft", "200"));
            data.HelpExporterData.WindowHeight = Convert.ToInt32(GetNode(_doc, "/xml/content/helpExplorerData/WindowHeight", "800"));
            data.HelpExporterData.WindowTop = Convert.ToInt32(GetNode(_doc, "/xml/content/helpExplorerData/WindowTop", "200"));
            data.HelpExporterData.WindowWidth = Convert.ToInt32(GetNode(_doc, "/xml/content/helpExplorerData/WindowWidth", "1024"));
            data.HelpExporterData.ExportDir = GetNode(_doc, "/xml/content/helpExplorerData/ExportDir", "");
        }

        private void LoadCHMData(ProjectData data)
        {
            data.ChmExportData.Title = GetNode(_doc, "/xml/content/CHMExport/Title", LogicRes.Help);

            // The default index serves twice: as the fallback for a missing node, and as the
            // replacement for a stored -1. For example, a stored -1 with a default index of 3
            // gives 3.
            int defaultLanguage = new DALogic.Language.LanguageTools().DefaultLanguageIndex();
            data.ChmExportData.Language = XmlHelper.GetNode(_doc, "/xml/content/CHMExport/Language", defaultLanguage);
            if (data.ChmExportData.Language == -1)
            {
                data.ChmExportData.Language = defaultLanguage;
            }

            data.ChmExportData.ExportFileName = GetNode(_doc, "/xml/content/CHMExport/ExportFileName", "help.chm");
            data.ChmExportData.ThemeName = GetNode(_doc, "/xml/content/CHMExport/ExportFileName", "");
            // Missing window values give a 1024 by 800 window at left 200, top 300.
            data.ChmExportData.WindowWidth = Convert.ToInt32(GetNode(_doc, "/xml/content/CHMExport/WindowWidth", "1024"));
            data.ChmExportData.WindowHeight = Convert.ToInt32(GetNode(_doc, "/xml/content/CHMExport/WindowHeight", "800"));
            data.ChmExportData.WindowLeft = Convert.ToInt32(GetNode(_doc, "/xml/content/CHMExport/WindowLeft", "200"));
            data.ChmExportData.WindowTop = Convert.ToInt32(GetNode(_doc, "/xml/content/CHMExport/WindowTop", "300"));
            data.ChmExportData.AddFullTextSearch = XmlHelper.GetNode(_doc, "/xml/content/CHMExport/AddFullTextSearch", false);
            data.ChmExportData.ButtonHideShow = XmlHelper.GetNode(_doc, "/xml/content/CHMExport/ButtonHideShow", false);
            data.ChmExportData.ButtonBack = XmlHelper.GetNode(_doc, "/xml/content/CHMExport/ButtonBack", true);
            data.ChmExportData.ButtonForward = XmlHelper.GetNode(_doc, "/xml/content/CHMExport/ButtonForward", true);
            data.ChmExportData.ButtonStop = XmlHelper.GetNode(_doc, "/xml/content/CHMExport/ButtonStop", false);
            data.ChmExportData.ButtonRefresh = XmlHelper.GetNode(_doc, "/xml/content/CHMExport/ButtonRefresh", false);
            data.ChmExportData.ButtonHome = XmlHelper.GetNode(_doc, "/xml/content/CHMExport/ButtonHome", true);
            data.ChmExportData.ButtonOptions = XmlHelper.GetNode(_doc, "/xml/content/CHMExport/ButtonOptions", false);
            data.ChmExportData.ButtonPrint = XmlHelper.GetNode(_doc, "/xml/content/CHMExport/ButtonPrint", false);
            data.ChmExportData.AddRoot = XmlHelper.GetNode(_doc, "/xml/content/CHMExport/AddRoot", true);
            data.ChmExportData.ThemeName = XmlHelper.GetNode(_doc, "/xml/content/CHMExport/ThemeName", "");
            data.ChmExportData.StartPage = GetNode(_doc, "/xml/content/CHMExport/StartPage", "");
        }

        private void LoadHtmlDocument(ProjectData data)
        {
            DADocuments.HTMLDocument document = data.HTMLDocument;
            // With the invariant culture, "12.5" reads as 12.5 whatever the system locale. A
            // missing border gives 200, or 250 on the left.
            document.BorderTop = Convert.ToDouble(GetNode(_doc, "/xml/content/htmldocument/BorderTop", "200"), CultureInfo.InvariantCulture);
            document.BorderBottom = Convert.ToDouble(GetNode(_doc, "/xml/content/htmldocument/BorderBottom", "200"), CultureInfo.InvariantCulture);
            document.BorderLeft = Convert.ToDouble(GetNode(_doc, "/xml/content/htmldocument/BorderLeft", "250"), CultureInfo.InvariantCulture);
            document.BorderRight = Convert.ToDouble(GetNode(_doc, "/xml/content/htmldocument/BorderRight", "200"), CultureInfo.InvariantCulture);
            document.DocInfos = GetNode("/xml/content/htmldocument/DocInfos", true);
            document.Header = GetNode(_doc, "/xml/content/htmldocument/Header", "");
            document.Footer = GetNode(_doc, "/xml/content/htmldocument/Footer", "");
            DADocuments.LeftBorderOptions leftBorder;
            // This Enum.TryParse overload is case-sensitive, and a missing or unknown name leaves
            // LeftBorderOptions unchanged.
            if (Enum.TryParse(GetNode(_doc, "/xml/content/htmldocument/LeftBorderOptions", ""), out leftBorder))
            {
                document.LeftBorderOptions = leftBorder;
            }
        }

        private void LoadGeneralSettings(ProjectData data)
        {
            data.GeneralSettings.UrlProject = GetNode(_doc, "/xml/content/generalsettings/projecturl", "");
            data.GeneralSettings.AutoExport = GetNode("/xml/content/generalsettings/autoexport", false);
            data.GeneralSettings.OptimizeFileNames = GetNode("/xml/content/generalsettings/OptimizeFileNames", true);
            data.GeneralSettings.Sitemap = GetNode("/xml/content/generalsettings/sitemap", false);
            data.GeneralSettings.ImageSitemap = GetNode("/xml/content/generalsettings/imagesitemap", false);
            data.GeneralSettings.WebPImage = GetNode("/xml/content/generalsettings/webpimage", false);
            data.GeneralSettings.AddHtmlSearch = GetNode("/xml/content/generalsettings/addhtmlsearch", false);
            data.GeneralSettings.AutoSave = GetNode("/xml/content/generalsettings/autosave", false);
            NodeSettings.EditorType editorType;
            // A missing or unknown name keeps the default editor.
            if (Enum.TryParse(GetNode(_doc, "/xml/content/generalsettings/standardeditor", ""), out editorType))
            {
                data.StandardEditorType = editorType;
            }
        }

        /// <summary>
        /// SelectSingleNode returns null when nothing matches, so InnerText throws and the catch
        /// returns defaultValue. Any other failure, such as an invalid XPath, also yields the
        /// default. A found node returns its InnerText, which includes the text of all its
        /// descendants.
        /// </summary>
        private string GetNode(XmlDocument doc, string xpath, string defaultValue)
        {
            string result = defaultValue;
            try
            {
                result = doc.SelectSingleNode(xpath).InnerText;
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Reads only _doc. A missing node, or text Convert.ToBoolean rejects such as "yes" or "1",
        /// yields defaultValue.
        /// </summary>
        private bool GetNode(string xpath, bool defaultValue)
        {
            bool result = defaultValue;
            try
            {
                result = Convert.ToBoolean(_doc.SelectSingleNode(xpath).InnerText);
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Independent of _doc, so it can run on its own. The project path is taken from
        /// ProjectLogic.Instance.ProjectData, not from data, so that must already hold the path. It
        /// returns without changes when the path is empty or the .user folder or data.xml is
        /// missing.
        /// </summary>
        public void LoadUserData(ProjectData data)
        {
            if ((ProjectLogic.Instance.ProjectData.ProjectPath != null) && (ProjectLogic.Instance.ProjectData.ProjectPath != ""))
            {
                string dirName = ProjectLogic.Instance.ProjectData.ProjectPath;
                dirName = Path.Combine(dirName, ".user");
                if (Directory.Exists(dirName))
                {
                    string fileName = Path.Combine(dirName, "data.xml");
                    if (File.Exists(fileName))
                    {
                        _docUser = new XmlDocument();
                        _docUser.XmlResolver = null;
                        _docUser.Load(fileName);
                        data.LastSelectedNodeID = GetNode(_docUser, "/xml/content/lastSelectedNodeID", "");
                        string caret = GetNode(_docUser, "/xml/content/lastSelectedNodeCaret", "0");
                        // A missing caret node gives 0, but text that is not an integer makes
                        // Convert.ToInt32 throw.
                        data.SelectedNodeCaret = Convert.ToInt32(caret);
                        data.ExportPath = GetNode(_docUser, "/xml/content/ExportPath", "");
                    }
                }
            }
        }
    }
}
