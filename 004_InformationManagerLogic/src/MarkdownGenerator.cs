/*
 * Turns one tree node's index.md into a finished HTML page and writes it as index.html under the
 * node's export folder. The node's Markdown, or a heading made from its label when no file exists,
 * goes through a macro pass, MarkdownDeep conversion, insertion at the template's content marker
 * and a second macro pass. The text is then held in _content. Each later step reads _content,
 * rewrites it and stores it again, so the steps in Export must keep their order. Meta settings are
 * merged into the head by removing same-named tags before new ones are appended.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.IO;
using MarkdownDeep;
using System.Text.RegularExpressions;
using InformationManagerLogic.Model;
using static InformationManagerLogic.Model.Consts;
using InformationManagerLogic.Model.Template;
using InformationManagerLogic.Export.Macro;

namespace InformationManagerLogic
{
    public class MarkdownGenerator
    {
        /// <summary>
        /// Working copy of the page. Most steps replace it with a new builder rather than editing
        /// it, and Content reflects the page only after Export has run.
        /// </summary>
        private StringBuilder _content;
        public String Content { get { return _content.ToString(); } }

        private DirectoryNode _node;
        private String _exportPath;
        private ProjectData _projectData;
        /// <summary>
        /// Only a generator built with this flag set can add the test-version note.
        /// </summary>
        private bool _firstFile;

        public MarkdownGenerator(DirectoryNode data, String exportPath, ProjectData projectData, bool firstFile)
        {
            this._node = data;
            this._exportPath = exportPath;
            this._projectData = projectData;
            this._firstFile = firstFile;
        }

        
        /// <summary>
        /// template is either the template HTML itself or an http/https address, in which case the
        /// downloaded text is used as the template.
        /// </summary>
        public void Export(String template)
        {
            Regex regex = new Regex("^((http://)|(https://))");


            if (regex.IsMatch(template))
            {
                template = Internet.DownloadFile(template);
            }

            
            // The source Markdown sits under the project folder at the node's relative path:
            // project C:\p and node path a\b give C:\p\a\b\index.md.
            String mdPath = Path.Combine(_projectData.ProjectPath, _node.Path);
            mdPath = Path.Combine(mdPath, "index.md");

            String content = "";


            if (File.Exists(mdPath))
            {
                content = File.ReadAllText(mdPath);
            }
            else
            {
                // A node without index.md still exports, as a single level-one heading of its
                // label.
                content = "# " + _node.Label;
            }

            // First macro pass (preprocess true) works on the Markdown before conversion. The
            // second pass, with false, runs on the finished HTML, so macros written in the
            // template are expanded as well.
            content = InsertMacros(content, true);

            // SafeMode off keeps raw HTML from the Markdown in the output; ExtraMode turns on
            // MarkdownDeep's extended syntax.
            Markdown md = new Markdown() { ExtraMode = true, SafeMode = false, MarkdownInHtml = true };

            content = md.Transform(content);

            String exportPath = Path.Combine(Path.Combine(_exportPath, _node.GetExportPath()), "index.html");

            // The marker must match "<!-- content -->" exactly, spaces included; a template
            // without it gets no body.
            content = InsertMacros(template.Replace("<!-- content -->", content), false);

            _content = new StringBuilder(content);



            // Placeholders are filled after both macro passes, so macro syntax inside placeholder
            // content is left unexpanded.
            _content = new StringBuilder(InsertPlaceHolders(_content.ToString()));
            // Project settings go in first and node settings second. Each call removes existing
            // tags of a kind before appending its own, so a value set on the node replaces the
            // project's value of the same kind.
            InsertMetaData(_projectData.MetaSettings);
            InsertMetaData(_node.NodeSettings.MetaSettings);
            // Runs after placeholders, so a ROOTPATH marker inside placeholder content is resolved
            // too.
            InsertPathsInfo();
            CreateCSS();
            InsertTestVersionNote();

            File.WriteAllText(exportPath, _content.ToString());
        }

        private void InsertTestVersionNote()
        {
            // The note is inserted just before the first "</body>".
            if (_firstFile && !KeyLogic.GetInstance().IsRegistered())
            {
                string content = _content.ToString();
                int pos = content.IndexOf("</body>");
                string html = KeyLogic.GetInstance().GetTestVersionHtml();
                content = content.Insert(pos, html);
                _content = new StringBuilder(content);
            }
        }

        /// <summary>
        /// Each setting that is present removes matching tags from the page and adds its own tag to
        /// insert. All collected tags go in as one block before "&lt;/head&gt;", and null or empty
        /// strings leave existing tags alone.
        /// </summary>
        private void InsertMetaData(MetaSettings _meta)
        {
            String content = _content.ToString();
            
            int from;
            int to = -1;
            String insert = "";

            #region tags
            if (_meta.Title != null && _meta.Title != "")
            {
                from = content.IndexOf("<title>", 0, StringComparison.OrdinalIgnoreCase);
                // 8 is the length of "</title>", so the cut ends after the closing tag; it is made
                // only when from is greater than 0.
                to = content.IndexOf("</title>", 0, StringComparison.OrdinalIgnoreCase) + 8;
                if (from > 0)
                    content = content.Remove(from, to - from);

                insert += "<title>" + _meta.Title + "</title>\n";
            }

            if (_meta.Author != null && _meta.Author != "")
            {
                content = RemoveMetaTags(content, "author");
                insert += "<meta name=\"author\" content=\"" + _meta.Author + "\">\n";
            }

            if (_meta.Description != null && _meta.Description != "")
            {
                content = RemoveMetaTags(content, "description");
                insert += "<meta name=\"description\" content=\"" + _meta.Description + "\">\n";
            }

            if (_meta.Keywords != null && _meta.Keywords != "")
            {
                content = RemoveMetaTags(content, "keywords");
                insert += "<meta name=\"keywords\" content=\"" + _meta.Keywords + "\">\n";
            }

            if (_meta.Date != null)
            {
                #region date

                if (_meta.IsDate)
                {
                    String year;
                    String month;
                    String day;
                    String ts = "";

                    // Date parts are not zero-padded, so month 3 and day 5 give "-3-5" rather than
                    // "-03-05"; hour, minute and second below behave the same.
                    year = _meta.Date.Year.ToString();
                    month = _meta.Date.Month.ToString();
                    day = _meta.Date.Day.ToString();

                    content = RemoveMetaTags(content, "date");

                    if (_meta.IsTime)
                    {
                        String hour;
                        String minute;
                        String second;

                        hour = _meta.Time.Hour.ToString();
                        minute = _meta.Time.Minute.ToString();
                        second = _meta.Time.Second.ToString();


                        // The offset in force at the page's date and time, daylight saving and
                        // half hours included, so a +05:30 zone gives "+05:30".
                        TimeSpan utcOffset = TimeZoneInfo.Local.GetUtcOffset(_meta.Date.Date + _meta.Time.TimeOfDay);
                        // Minutes are taken as absolute because a negative offset has negative
                        // Minutes: -03:30 has Hours -3 and Minutes -30, giving ":30".
                        String tsMinutes = ":" + Math.Abs(utcOffset.Minutes).ToString("00");

                        // Hours are padded to two digits by hand: Hours 5 gives "+05", Hours 10
                        // gives "+10", Hours -3 gives "-03", Hours -11 gives "-11".
                        if (utcOffset.Hours >= 0)
                        {
                            if (utcOffset.Hours > 9)
                            {
                                ts = "+" + utcOffset.Hours.ToString() + tsMinutes;
                            }
                            else
                            {
                                  ts = "+0" + utcOffset.Hours.ToString() + tsMinutes;
                            }
                        }
                        else
                        {
                            if (utcOffset.Hours < -9)
                            {
                                ts = "-" + (-utcOffset.Hours).ToString() + tsMinutes; 
                            }
                            else
                            {
                                ts = "-0" + (-utcOffset.Hours).ToString() + tsMinutes; 
                            }
                        }

                        insert += "<meta name=\"date\" content=\"" + year + "-" + month + "-" + day + "T" + hour + ":" + minute + ":" + second + ts + "\">\n";
                    }
                    else
                    {
                        insert += "<meta name=\"date\" content=\"" + year + "-" + month + "-" + day + "\">\n";
                    }

                }

                #endregion
            }

            // The format-detection tag is written only when IsTelephone is set; RecognizeTelephone
            // then chooses "yes" or "no".
            if (_meta.IsTelephone)
            {
                #region mobile
                String yesno = "no";

                content = RemoveMetaTags(content, "format-detection");


                if (_meta.RecognizeTelephone == true)
                    yesno = "yes";

                insert += "<meta name=\"format-detection\" content=\"telephone=" + yesno + "\">\n";
                #endregion
            }

            // Both flags give one combined tag, and a single flag gives its own tag. With neither
            // set, the page's robots tags stay as they are.
            if (_meta.RobotsNoFollow && _meta.RobotsNoIndex)
            {
                content = RemoveMetaTags(content, "robots");
                insert += "<meta name=\"robots\" content=\"noindex,nofollow\">\n";
            }
            else
            {
                if (_meta.RobotsNoIndex || _meta.RobotsNoFollow)
                {
                    content = RemoveMetaTags(content, "robots");
                }

                if (_meta.RobotsNoIndex)
                    insert += "<meta name=\"robots\" content=\"noindex\">\n";

                if (_meta.RobotsNoFollow)
                    insert += "<meta name=\"robots\" content=\"nofollow\">\n";
            }

            // None leaves the page's cache-control tags untouched; any other value replaces them
            // with one tag.
            if (_meta.CacheControl != CacheControls.None)
            {
                content = RemoveMetaHttpEquivTags(content, "cache-control");

                switch (_meta.CacheControl)
                {
                    case CacheControls.Public:
                        insert += "<meta http-equiv=\"cache-control\" content=\"public\">\n";
                        break;

                    case CacheControls.Private:
                        insert += "<meta http-equiv=\"cache-control\" content=\"private\">\n";
                        break;

                    case CacheControls.NoCache:
                        insert += "<meta http-equiv=\"cache-control\" content=\"no-cache\">\n";
                        break;

                    case CacheControls.NoStore:
                        insert += "<meta http-equiv=\"cache-control\" content=\"no-store\">\n";
                        break;

                }
            }

            if (_meta.IsPragmaCacheControl)
            {
                content = RemoveMetaHttpEquivTags(content, "pragma");
                insert += "<meta http-equiv=\"pragma\" content=\"no-cache\">\n";
            }

            // A seconds value is written only when no expiry date is chosen and the value is 0 or
            // more; -1 or lower means unset.
            if (!_meta.IsDateExpires && _meta.SecondsExpires > -1)
            {
                content = RemoveMetaHttpEquivTags(content, "expires");
                insert += "<meta http-equiv=\"expires\" content=\"" + _meta.SecondsExpires.ToString() + "\">\n";
            }

            if (_meta.IsDateExpires)
            {
                content = RemoveMetaHttpEquivTags(content, "expires");
                String year;
                String month;
                String day;
                String dayname;
                String monthname;

                year = _meta.DateExpires.Year.ToString();
                int monthNumber = _meta.DateExpires.Month;
                day = _meta.DateExpires.Day.ToString();
                DayOfWeek weekday = _meta.DateExpires.DayOfWeek;

                // en-US names keep the expires value in the English HTTP date form, e.g. "Mon" and
                // "Jan", whatever the machine's culture.
                CultureInfo ci = new CultureInfo("en-US");
                dayname = ci.DateTimeFormat.GetAbbreviatedDayName(weekday);
                monthname = ci.DateTimeFormat.GetAbbreviatedMonthName(monthNumber);
                
                if (_meta.IsTimeExpires)
                {
                    String hour;
                    String minute;
                    String second;

                    hour = _meta.TimeExpires.Hour.ToString();
                    minute = _meta.TimeExpires.Minute.ToString();
                    second = _meta.TimeExpires.Second.ToString();

                    insert += "<meta http-equiv=\"expires\" content=\"" + dayname + ", " + day + " " + monthname + " " + year + " " + hour + ":" + minute + ":" + second + " GMT\">\n";
                }
                else
                {
                    insert += "<meta http-equiv=\"expires\" content=\"" + dayname + ", " + day + " " + monthname + " " + year + " 00:00:00 GMT\">\n";
                }
            }

            #endregion

            // IndexOf here is case-sensitive. If there is no "</head>", headEnd is -1, Insert
            // throws, and the empty catch leaves the page without the new tags.
            int headEnd = content.IndexOf("</head>");
            try
            {
                content = content.Insert(headEnd, insert);
            }
            catch
            {
            }

            _content = new StringBuilder(content);
        }

        /// <summary>
        /// Removes every matching name meta tag anywhere in the page, but only when one is found
        /// between the first "&lt;head&gt;" and the first "&lt;/head&gt;". Matching ignores case
        /// and allows spaces around "&lt;", "meta", "name", "=" and the quoted value.
        /// </summary>
        private String RemoveMetaTags(String content, String metaname)
        {
            int from = content.IndexOf("<head>");
            int to = content.IndexOf("</head>");

            Regex regex = new Regex(@"[<][ ]*(?i)meta[ ]*name[ ]*=[ ]*\""[ ]*" + metaname + @"[ ]*\""[^>]*>", RegexOptions.IgnoreCase);

            if (from >= 0 && to >= 6 && regex.Match(content, from, to - from).Success)
            {
                content = regex.Replace(content, "");
            }
            
            return content;
        }

        /// <summary>
        /// Same rule as RemoveMetaTags, applied to http-equiv meta tags.
        /// </summary>
        private String RemoveMetaHttpEquivTags(String content, String metahttpequiv)
        {
            int from = content.IndexOf("<head>");
            int to = content.IndexOf("</head>");

            Regex regex = new Regex(@"[<][ ]*(?i)meta[ ]*http-equiv[ ]*=[ ]*\""[ ]*" + metahttpequiv + @"[ ]*\""[^>]*>", RegexOptions.IgnoreCase);

            if (from >= 0 && to >= 6 && regex.Match(content, from, to - from).Success)
            {
                content = regex.Replace(content, "");
            }
     
            return content;
        }

        /// <summary>
        /// MacroProcessor edits the builder in place for this generator's node. preprocess selects
        /// the pass: true before Markdown conversion, false after it.
        /// </summary>
        private String InsertMacros(String content, bool preprocess)
        {
            StringBuilder word = new StringBuilder(content);
            MacroProcessor macroProcessor = new MacroProcessor();
            macroProcessor.Process(ref word, _node, preprocess);
            return word.ToString();
        }

        /// <summary>
        /// Static so preview generation can share it. It reads placeholders from the ProjectLogic
        /// singleton's project, not from _projectData. Each "&lt;!--ID--&gt;" marker, with no inner
        /// spaces, is replaced in list order, so a marker that an earlier placeholder's content
        /// brings in is also replaced later in the loop.
        /// </summary>
        public static String InsertPlaceHolders(String s)
        {
            foreach (PlaceholderData placeholder in ProjectLogic.Instance.ProjectData.Design.Placeholders)
            {
                String label = "<!--" + placeholder.ID + "-->";
                String val = placeholder.Content;

                s = s.Replace(label, val);
            }
            return s;
        }

        private void InsertPathsInfo()
        {
            // One "../" per level links the page back to the export root: depth 2 gives "../../",
            // and depth 0 gives an empty path.
            Int32 depth = TreeHelper.GetNodeDepth(_node);
            String path = "";

            for (int i = 0; i < depth; i++)
            {
                path += "../";
            }

            _content.Replace("<!-- ROOTPATH -->", path);
        }

        private void CreateCSS()
        {
        }
    }
}
