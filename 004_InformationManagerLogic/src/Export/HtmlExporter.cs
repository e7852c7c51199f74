/*
 * Exports a project as a static HTML site, plus a sitemap.xml when that is enabled and a valid
 * project URL is set. DoExport first copies the bootstrap resources, writes the project's extra
 * CSS and copies the template files into the _support folder, then walks the tree through
 * GenerateOutputEntity. For each page the AddSitemapElement override appends a url entry to
 * xmlStringBuilder. The builder exists only when a sitemap is wanted, and while it is null the
 * override does nothing. Progress goes to 10 for setup, then rises by an even share per node, and
 * reaches 100 on success.
 */
using System.Collections.Generic;
using InformationManagerLogic.Model;
using System.IO;
using InformationManagerLogic;
using InformationManagerLogic.FileOperations;
using Logging;
using System.Text;
using System.Text.RegularExpressions;

namespace InformationManagerLogic.Export
{
    public class HtmlExporter : ABaseExporter
    {
        /// <summary>
        /// Holds the project URL without a trailing slash, or stays empty when the setting is not a
        /// valid URL. Sitemap entries join it to the page path with '/'.
        /// </summary>
        private string _projecturl="";
        /// <summary>
        /// Null unless DoExport decided to write a sitemap; it collects the XML from the opening
        /// urlset up to its closing tag.
        /// </summary>
        private StringBuilder xmlStringBuilder;
        public HtmlExporter(bool reportProgress, bool supportsCancellation, ProjectData data, string path)  : base(reportProgress,  supportsCancellation,  data,  path)
        {
            _exportPath = Path.GetFullPath(path);

            if (GlobalFunctions.IsUrlValid(_project.GeneralSettings.UrlProject))
            {
                _projecturl = _project.GeneralSettings.UrlProject;
                // Only one trailing slash is removed, so a URL ending in "//" keeps one.
                if (_projecturl.Substring(_projecturl.Length - 1, 1).Equals("/"))
                {
                    _projecturl = _projecturl.Substring(0, _projecturl.Length - 1);
                }
            }
        }

        public override void DoExport()
        {
            ReportProgress(0, LogicRes.Exporter_CopyBootstrap);
            DoNotifiyProgress(0, LogicRes.Exporter_CopyBootstrap);
            CopyBootstrapFiles();
            // File.WriteAllText does not create folders, so writing additional.css relies on
            // _support already existing under the export path at this point.
            CreateAdditionalFiles();
            CopyTemplateFiles();

            ReportProgress(0, LogicRes.Exporter_ExportFiles);
            DoNotifiyProgress(10, LogicRes.Exporter_ExportFiles);

            int nodeCount = CountEntities(_project.Root);
            if (nodeCount > 0)
            {
                // The remaining 90 percent is shared out by integer division: 7 nodes give 90 / 7
                // = 12 each, which reaches 94 before the final jump to 100. With no nodes below
                // the root, progressDiff keeps its current value.
                progressDiff = (100 - _exportProgress.exportProgress) / nodeCount;
            }

            // _projecturl stays empty when the constructor found the setting invalid, so this
            // check fails in that case.
            bool sitemapPossible = GlobalFunctions.IsUrlValid(_projecturl);

            // The builder is created only when both hold; otherwise it stays null and no sitemap
            // is written.
            if (_project.GeneralSettings.Sitemap & sitemapPossible) {
                xmlStringBuilder = new StringBuilder ("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
                                  "<urlset xmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\"\n" +
                                  "xmlns:image=\"http://www.google.com/schemas/sitemap-image/1.1\"\n" +
                                  "xmlns:video=\"http://www.google.com/schemas/sitemap-video/1.1\">\n");
            }

            // The template comes from the project held by ProjectLogic, not from _project.
            GenerateOutputEntity(_project.Root, ProjectLogic.Instance.ProjectData.Design.Template);

            // A cancelled export writes no partial sitemap and announces no success.
            if (CancellationPending)
            {
                return;
            }

            if (xmlStringBuilder != null) {
                xmlStringBuilder.Append("</urlset>");
                // Written into the root's export folder once the closing tag is in place; the file
                // name is joined with a backslash rather than Path.Combine.
                File.WriteAllText (Path.Combine (_exportPath, _project.Root.GetExportPath ()) + @"\sitemap.xml", xmlStringBuilder.ToString ());
            }

            // Success is announced only after the whole tree and the sitemap have been written.
            DoNotifiyProgress(100, LogicRes.Exporter_ExportSuccess);
        }

        private void CopyTemplateFiles()
        {
            string source = TemplateFileController.GetFileFolder();
            string dest = Path.Combine(_exportPath, "_support", "files");

            // Copies into _support/files, beside the bootstrap and CSS output.
            FileSystem.CopyDirectory(source,dest);
        }

        private void CreateAdditionalFiles()
        {
            string sAdditionalCSS = _project.Design.CSS;
            File.WriteAllText(Path.Combine(Path.Combine(_exportPath, "_support"),"additional.css"), sAdditionalCSS);
        }

        /// <summary>
        /// Adds one url entry per page that is neither a draft nor marked no-index; paths, labels
        /// and captions are XML escaped, captions and titles after decoding their HTML.
        /// </summary>
        protected override void AddSitemapElement(DirectoryNode node, List<FileNode> nodeFiles, string content) {
            if(xmlStringBuilder != null && !node.NodeSettings.MetaSettings.RobotsNoIndex && !node.NodeSettings.IsDraft())
            {                      
                // Escaped once for the whole page URL, which both loc and image:loc reuse.
                // GetNodePath ends in '/', so index.html and file names can be appended directly.
                string pagePath=System.Security.SecurityElement.Escape(_projecturl + "/" + ExportHelper.GetNodePath(node));
                xmlStringBuilder.Append("<url>\n");
                xmlStringBuilder.Append("<loc>" + pagePath + "index.html</loc>\n");

                if (_project.GeneralSettings.ImageSitemap)
                {
                    foreach(FileNode f in nodeFiles)
                    {
                        if (FileSystem.IsImage(f.Label))
                        {
                            xmlStringBuilder.Append("<image:image>\n");
                            xmlStringBuilder.Append("<image:loc>" + pagePath + System.Security.SecurityElement.Escape(f.Label) +"</image:loc>\n");

                            // Matches an img tag whose src is exactly this file name in double
                            // quotes. '.' does not cross line breaks, and the greedy parts stretch
                            // the match to the last "/>" on that line.
                            string regex = "<[ ]*(?i)img.*(?i)src[ ]*=[ ]*\"" + Regex.Escape(f.Label) + "\".*\\/[ ]*>";

                            Regex reg = new Regex(regex, RegexOptions.IgnoreCase);
                            Match m = reg.Match(content);
                            if (m.Success)
                            {
                                string imgMatch = m.Value;

                                string regex_alt = "(?i)alt[ ]*=[ ]*\"[^\"]*\"";
                                string regex_title= "(?i)title[ ]*=[ ]*\"[^\"]*\"";

                                Regex reg_alt = new Regex(regex_alt, RegexOptions.IgnoreCase);
                                Regex reg_title = new Regex(regex_title, RegexOptions.IgnoreCase);

                                Match mAlt = reg_alt.Match(imgMatch);
                                Match mTitle = reg_title.Match(imgMatch);

                                if (mAlt.Success)
                                {
                                    // Takes the text between the attribute's first and last quote:
                                    // for alt="Logo" the start is 5, the end 9 and the length 4,
                                    // giving Logo.
                                    int getStart = mAlt.Value.IndexOf("\"") + 1;
                                    int getEnd = mAlt.Value.LastIndexOf("\"");
                                    string sAlt = mAlt.Value.Substring(getStart, getEnd - getStart);
                                    // HtmlDecode before Escape turns an entity such as &amp; back
                                    // into & and then into one XML escape, so it is not escaped
                                    // twice.
                                    xmlStringBuilder.Append("<image:caption>" + System.Security.SecurityElement.Escape(System.Net.WebUtility.HtmlDecode(sAlt)) + "</image:caption>\n");
                                }
                                if (mTitle.Success)
                                {
                                    int getStart = mTitle.Value.IndexOf("\"") + 1;
                                    int getEnd = mTitle.Value.LastIndexOf("\"");
                                    string sTitle = mTitle.Value.Substring(getStart, getEnd - getStart);
                                    xmlStringBuilder.Append("<image:title>" + System.Security.SecurityElement.Escape(System.Net.WebUtility.HtmlDecode(sTitle)) + "</image:title>\n");
                                }

                                System.Console.WriteLine("Regex matches");
                            }

                            // The image entry is closed whether or not a matching img tag supplied
                            // a caption or title.
                            xmlStringBuilder.Append("</image:image>\n");
                        }
                    }
                }

                xmlStringBuilder.Append("</url>\n");
            }
        }
    }
}
