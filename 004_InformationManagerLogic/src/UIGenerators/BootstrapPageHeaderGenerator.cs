using System;

namespace InformationManagerLogic.UIGenerators
{
    /// <summary>
    /// HTML of a Bootstrap page header: a heading with an optional smaller subtext.
    /// </summary>
    public class BootstrapPageHeaderGenerator
    {
        public string Generate(string header, string subText)
        {
            string heading = header;
            if (!string.IsNullOrWhiteSpace(subText))
            {
                heading += " <small>" + subText + "</small>";
            }
            return "<div class=\"page-header\">" + Environment.NewLine
                + "<h1>" + heading + "</h1>" + Environment.NewLine
                + "</div>";
        }
    }
}
