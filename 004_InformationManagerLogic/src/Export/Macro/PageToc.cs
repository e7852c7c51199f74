/*
 * Macro that adds a table of contents for the page's own headings at "<!--pagetoc-->". It scans
 * the HTML line by line for h1 to h5 elements, puts a numbered anchor before each one, and builds
 * nested lists that follow the heading levels.
 */
using InformationManagerLogic.Model;
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace InformationManagerLogic.Export.Macro
{
    public class PageToc : AExportMacro
    {
        public PageToc()
        {
        }

        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            // Only a heading that starts and ends on one line is found, and only the first heading
            // on each line.
            string[] lines = input.ToString().Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            string res = "";
            Regex headingFormat = new Regex("<h(?<level>[1,2,3,4,5])>(?<content>.+)<\\/h[1,2,3,4,5]>");
            int cnt = 1;
            string toc = "";

            int level = 0;
            int listLevel = 0;

            foreach (var item in lines)
            {
                var m = headingFormat.Match(item);
                if (m.Success)
                {
                    string thead = m.Groups["level"].Value;
                    string headText = m.Groups["content"].Value;

                    // The captured level is always one digit from 1 to 5, so the conversion cannot
                    // fail.
                    int headLevel = Convert.ToInt32(thead);

                    // Going up in level closes one list per level, e.g. going from h3 to h1 writes
                    // two "</ul>".
                    if (level > headLevel)
                    {
                        int diff = level - headLevel;
                        for (int i = 0; i < diff; i++)
                        {
                            toc += "</ul>" + System.Environment.NewLine;
                            listLevel--;
                        }
                    }

                    // Going down opens one list per level. The first h2 on a page opens two lists,
                    // because the level starts at 0.
                    if (headLevel > level)
                    {
                        int diff = headLevel - level;
                        for (int i = 0; i < diff;i++)
                        {
                            toc += "<ul>" + System.Environment.NewLine;
                            listLevel++;
                        }
                    }

                    toc += "<li><a href=\"#" + cnt + "\">" + headText + "</a></li>" + System.Environment.NewLine;
                    // Anchors are numbered 1, 2, 3 in page order, and they match the "#n" links in
                    // the TOC.
                    res += "<a name=\"" + cnt + "\"></a>" + System.Environment.NewLine;
                    cnt++;
                    level = headLevel;
                }

                res += item + System.Environment.NewLine;
            }

            // Closes every list still open, so the TOC markup is balanced at the end.
            for (int i = 0; i < listLevel; i++)
            {
                toc += "</ul>" + System.Environment.NewLine;
            }

            // The rebuilt text replaces the caller's builder, which is why input is passed by ref.
            // Every line, including the last, now ends with a newline.
            input = new StringBuilder(res);
            input.Replace(GetTag(), toc);
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_PageTocDesc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_PageToc;
        }

        public override string GetTag()
        {
            return "<!--pagetoc-->";
        }
    }
}
