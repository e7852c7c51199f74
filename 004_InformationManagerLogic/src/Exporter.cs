/*
 * Exports a project tree into a folder of static HTML pages and can also write a sitemap. DoExport
 * first copies the template, custom CSS and support files. It then walks the DirectoryNode tree
 * recursively through GenerateOutputEntity, which creates each folder, copies the node's files,
 * renders its content with MarkdownGenerator and appends a sitemap entry. Progress lives in one
 * shared ExportProgress value that DoNotifiyProgress updates and raises through NotifyOfProgress,
 * next to the base class's ReportProgress. The export runs either through the background-worker
 * overrides or on a dedicated thread started by ExportFiles, and cancellation is checked after
 * each child node.
 */
using System;
using System.Collections.Generic;
using System.IO;
using InformationManagerLogic.Export;
using InformationManagerLogic.FileOperations;
using InformationManagerLogic.Model;
using InformationManagerLogic.Tasks;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Text;
using System.Threading;

namespace InformationManagerLogic
{
    /// <summary>
    /// Progress snapshot handed to NotifyOfProgress handlers; as a struct it is passed by value, so
    /// each handler gets a copy.
    /// </summary>
    public struct ExportProgress
    {
        public int exportProgress;
        public string messageText;
    }
    
    public class Exporter : BaseBackgroundTask
    {
        public delegate void delNotifyOfProgress(ExportProgress _exportProgress);
        public event delNotifyOfProgress NotifyOfProgress;

        protected ProjectData _project;
        protected String _exportPath;

        /// <summary>
        /// Project URL without a trailing slash, or empty when the configured URL fails IsUrlValid;
        /// an empty value keeps the sitemap off in DoExport.
        /// </summary>
        private string _projecturl = "";

        /// <summary>
        /// Sitemap XML being built; it stays null unless DoExport enables the sitemap, and while it
        /// is null AddSitemapElement writes nothing.
        /// </summary>
        StringBuilder xmlStringBuilder = null;

        /// <summary>
        /// True only until the first non-draft node has been handed to MarkdownGenerator.
        /// </summary>
        bool _firstFile = true;

        /// <summary>
        /// Percentage points added before each child node is exported, computed in DoExport.
        /// </summary>
        int progressDiff;
        ExportProgress _exportProgress;

        private Thread _exportThread;

        public Thread ExportThread
        {
            get { return _exportThread; }
        }

        /// <summary>
        /// Initializes a new instance of the Exporter class.
        /// </summary>
        public Exporter(bool reportProgress, bool supportsCancellation, ProjectData data, string path) : base(reportProgress, supportsCancellation)
        {
            _project = data;
            string exportpath = Path.GetFullPath(path);
            _exportPath = exportpath;

            _exportProgress = new ExportProgress();
            _exportProgress.exportProgress = 0;
            _exportProgress.messageText = "";

            // The URL is kept only if valid, and one trailing slash is stripped so later joins
            // with "/" give a single separator.
            if (GlobalFunctions.IsUrlValid(_project.GeneralSettings.UrlProject))
            {
                _projecturl = _project.GeneralSettings.UrlProject;

                if (_projecturl.Substring(_projecturl.Length - 1, 1).Equals("/"))
                {
                    _projecturl = _projecturl.Substring(0, _projecturl.Length - 1);
                }
            }
        }


        public void ExportFiles(ProjectData data)
        {
            // Runs DoExport on a new thread and returns at once; the thread is stored so
            // StopExportThread can end it.
            _exportThread = new Thread(new ThreadStart(DoExport));
            _exportThread.Start();
        }

        /********************************** Background-Worker Start *************************/

        public void StopExportThread()
        {
            // Does nothing if ExportFiles never started a thread; otherwise aborts it and blocks
            // in Join until it has ended.
            if (_exportThread != null)
            {
                _exportThread.Abort();
                _exportThread.Join(); // we need to wait until thread can be killed
            }
        }

        public void DoNotifiyProgress(int exportProgress, string messageText)
        {
            _exportProgress.exportProgress = exportProgress;
            _exportProgress.messageText = messageText;

            // The event fires only when at least one handler is attached.
            if (NotifyOfProgress != null && NotifyOfProgress.GetInvocationList().Length > 0)
            {
                NotifyOfProgress(_exportProgress);
            }
        }

        public void DoExport()
        {
            // Static support files are copied before any page is generated, and additional.css is
            // written into the _support folder.
            ReportProgress(0, LogicRes.Exporter_CopyBootstrap);
            DoNotifiyProgress(0, LogicRes.Exporter_CopyBootstrap);
            CopyBootstrapFiles();
            AdditionalFiles();
            CopyTemplateFiles();

            ReportProgress(0, LogicRes.Exporter_ExportFiles);
            DoNotifiyProgress(10, LogicRes.Exporter_ExportFiles);

            // Progress is 10 at this point, so with 30 nodes below the root each step is (100 -
            // 10) / 30 = 3; integer division drops any remainder.
            int entityCount = CountEntities(_project.Root);
            if (entityCount > 0)
            {
                progressDiff = (100 - _exportProgress.exportProgress) / entityCount;
            }

            bool buserUrlValid = GlobalFunctions.IsUrlValid(_projecturl);

            // A sitemap needs both the setting and a valid project URL, because every entry is an
            // absolute address built from _projecturl.
            if (_project.GeneralSettings.Sitemap && buserUrlValid)
            {
                xmlStringBuilder = new StringBuilder();
                xmlStringBuilder.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n");
                xmlStringBuilder.Append("<urlset xmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\"\n");
                xmlStringBuilder.Append("xmlns:image=\"http://www.google.com/schemas/sitemap-image/1.1\"\n");
                xmlStringBuilder.Append("xmlns:video=\"http://www.google.com/schemas/sitemap-video/1.1\">\n");
            }
            
            // Walks the whole tree from the root, which is exported like any other node.
            GenerateOutputEntity(_project.Root);

            // A cancelled export writes no partial sitemap and announces no success.
            if (CancellationPending)
            {
                return;
            }

            // The urlset element is closed only here, after every node has been appended.
            if (xmlStringBuilder != null)
            {
                xmlStringBuilder.Append("</urlset>");
                // The sitemap lands in the root node's export folder.
                File.WriteAllText(Path.Combine(_exportPath, _project.Root.GetExportPath()) + "\\sitemap.xml", xmlStringBuilder.ToString());
            }

            DoNotifiyProgress(100, LogicRes.Exporter_ExportSuccess);
        }

        private void GenerateOutputEntity(DirectoryNode node)
        {
            // this directory doesn't need to be exported
            // it should not be added to the sitemap.xml
            if (node.NodeSettings.IsDraft())
            {
                return;
            }

            string finalPath = Path.Combine(_exportPath, node.GetExportPath());

            // Creation and its progress messages happen only for folders that do not exist yet.
            if (!Directory.Exists(finalPath))
            {
                Directory.CreateDirectory(finalPath);
                ReportProgress(0, LogicRes.Exporter_DirCreated + " " + finalPath);
                DoNotifiyProgress(_exportProgress.exportProgress, LogicRes.Exporter_DirCreated + " " + finalPath);
            }

            // copy files into folder
            List<FileNode> nodeFiles = TreeHelper.GetFilesForNode(node, true);

            // Each file is copied from the node's project folder to its export folder, overwriting
            // an existing copy.
            foreach (FileNode file in nodeFiles)
            {
                string fileName = file.Label;
                string pathFileOriginal = Path.Combine(Path.Combine(_project.ProjectPath, node.Path), fileName);
                string pathFileNewLocation = Path.Combine(_exportPath, node.GetExportPath());
                pathFileNewLocation = Path.Combine(pathFileNewLocation, fileName);

                File.Copy(pathFileOriginal, pathFileNewLocation, true);
            }

            ReportProgress(0, LogicRes.Exporter_ExportingFile + " " + node.Label);
            DoNotifiyProgress(_exportProgress.exportProgress, LogicRes.Exporter_ExportingFile + " " + node.Label);
                // convert the node's content into HTML
            MarkdownGenerator generator = new MarkdownGenerator(node, _exportPath, _project, _firstFile);
            generator.Export();
                _firstFile = false;
                // sitemap.xml
                AddSitemapElement(node, nodeFiles, generator.Content);

          

            foreach (DirectoryNode child in node.Children)
            {
                // The step is added before recursing, so a draft child still advances progress
                // although nothing below it is exported.
                _exportProgress.exportProgress += progressDiff;
                GenerateOutputEntity(child);

                if (CancellationPending)
                {
                    return;
                }
            }
        }

        private int CountEntities(DirectoryNode node)
        {
            int count = 0;

            // The root itself is not counted: a root with two children that each have one child
            // gives 2 + 1 + 1 = 4.
            count = node.Children.Count;

            foreach (DirectoryNode child in node.Children)
            {
                count += CountEntities(child);

            }

            return count;
        }

        private void CopyTemplateFiles()
        {
            string source = TemplateFileController.GetFileFolder();
            // Template files go to _support/files under the export folder.
            string targetPath = Path.Combine(_exportPath, "_support", "files");

            FileSystem.CopyDirectory(source, targetPath);
        }

        private void CopyBootstrapFiles()
        {
            string name = ProjectLogic.Instance.ProjectData.Design.TemplateName;

            // The chosen template's "additional" folder is copied straight into the export root.
            FileSystem.CopyDirectory(Path.Combine(FileSystem.GetApplicationPath(), "html_template", name, "additional"), _exportPath);

        }

        private void AdditionalFiles()
        {
            string additionalCss = _project.Design.CSS;
            // File.WriteAllText creates no missing folders, so _support must already exist when
            // this runs.
            File.WriteAllText(Path.Combine(Path.Combine(_exportPath, "_support"), "additional.css"), additionalCss);
        }

        private void AddSitemapElement(DirectoryNode node, List<FileNode> nodeFiles, string content)
        {
            /* Add sitemap information */
            // NoIndex, Draft --> omit
            if (xmlStringBuilder != null && !node.NodeSettings.MetaSettings.RobotsNoIndex && !node.NodeSettings.IsDraft())
            {
                // The absolute address is XML-escaped, for example "&" becomes "&amp;", because it
                // is written inside an element.
                string nodecompletePath = System.Security.SecurityElement.Escape(_projecturl + "/" + Export.ExportHelper.GetNodePath(node));
                xmlStringBuilder.Append("<url>\n");
                // "index.html" is appended directly to the node path.
                xmlStringBuilder.Append("<loc>" + nodecompletePath + "index.html</loc>\n");

                if (_project.GeneralSettings.ImageSitemap)
                {
                    foreach (FileNode nodeFile in nodeFiles)
                    {
                        
                        // Only files recognized as images get an image:image entry, and that entry
                        // always has a location even if no matching tag is found.
                        if (FileSystem.IsImage(nodeFile.Label))
                        {
                            xmlStringBuilder.Append("<image:image>\n");
                            xmlStringBuilder.Append("<image:loc>" + nodecompletePath + System.Security.SecurityElement.Escape(nodeFile.Label) + "</image:loc>\n");

                            // evtl. Title + Caption
                            Regex regEx = new Regex("<[ ]*(?i)img.*(?i)src[ ]*=[ ]*\"" + Regex.Escape(nodeFile.Label) + "\".*\\/[ ]*>", RegexOptions.IgnoreCase);
                            // The pattern above matches an img tag whose src equals the file name
                            // exactly, case-insensitively; since "." does not match a newline, the
                            // tag must sit on one line of the content.
                            Match matchIMG = regEx.Match(content);

                            if (matchIMG.Success)
                            {
                                string strIMG = matchIMG.Value;
                                string patternAlt = "(?i)alt[ ]*=[ ]*\"[^\"]*\"";
                                string patternTitle = "(?i)title[ ]*=[ ]*\"[^\"]*\"";

                                Regex regExAlt = new Regex(patternAlt, RegexOptions.IgnoreCase);
                                Regex regExTitle = new Regex(patternTitle, RegexOptions.IgnoreCase);

                                Match matchAlt = regExAlt.Match(strIMG);
                                Match matchTitle = regExTitle.Match(strIMG);



                                int indexStart;
                                int indexLast;

                                // The text between the first and last quote of the first alt
                                // attribute is taken; alt="a &amp; b" is HTML-decoded to "a & b"
                                // and XML-escaped back to "a &amp; b".
                                if (matchAlt.Success)
                                {
                                    indexStart = matchAlt.Value.IndexOf("\"") + 1;
                                    indexLast = matchAlt.Value.LastIndexOf("\"");
                                    string strAlt = matchAlt.Value.Substring(indexStart, indexLast - indexStart);
                                    xmlStringBuilder.Append("<image:caption>" + System.Security.SecurityElement.Escape(System.Net.WebUtility.HtmlDecode(strAlt)) + "</image:caption>\n");
                                }
                                // The title attribute is extracted the same way and written as
                                // image:title.
                                if (matchTitle.Success)
                                {
                                    indexStart = matchTitle.Value.IndexOf("\"") + 1;
                                    indexLast = matchTitle.Value.LastIndexOf("\"");
                                    string strTitle = matchTitle.Value.Substring(indexStart, indexLast - indexStart);
                                    xmlStringBuilder.Append("<image:title>" + System.Security.SecurityElement.Escape(System.Net.WebUtility.HtmlDecode(strTitle)) + "</image:title>\n");
                                }
                                Console.WriteLine("Regex matches");
                            }



                            xmlStringBuilder.Append("</image:image>\n");
                        }
                    }
                }

                xmlStringBuilder.Append("</url>\n");
            }
        }

        protected override void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An error takes precedence: it is passed as the result along with its message,
            // otherwise the result is reported with the success text.
            Target.Done(e.Error ?? e.Result, e.Error == null ? LogicRes.Exporter_ExportSuccess : e.Error.Message);
        }

        protected override void BaseBackgroundTask_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs the export synchronously on the background worker's thread.
            DoExport();
        }

        /********************************** Background-Worker Stop **************************/


    }
}
