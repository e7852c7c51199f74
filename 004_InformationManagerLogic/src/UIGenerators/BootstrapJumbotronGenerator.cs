using System;

namespace InformationManagerLogic.UIGenerators
{
    /// <summary>
    /// HTML of a Bootstrap jumbotron: heading, text and an optional link button.
    /// </summary>
    public class BootstrapJumbotronGenerator
    {
        /// <param name="withLink">adds the link button</param>
        /// <param name="option">button kind: Default, Primary, Success, Info, Warning, Danger, Link</param>
        /// <param name="size">button size: standard, large, small, extra small</param>
        public string Generate(string heading, string text, bool withLink, string linkText, string url, int option, int size)
        {
            string html = "<div class=\"jumbotron\">" + Environment.NewLine
                + "<h1>" + heading + "</h1>" + Environment.NewLine
                + "<p>" + text + "</p>" + Environment.NewLine;
            if (withLink)
            {
                string href = string.IsNullOrWhiteSpace(url) ? "#" : url.Trim();
                html += "<p><a class=\"" + BootstrapCss.Join("btn", BootstrapCss.ButtonOption(option), BootstrapCss.ButtonSize(size)) + "\" href=\"" + href + "\" role=\"button\">" + linkText + "</a></p>" + Environment.NewLine;
            }
            return html + "</div>";
        }
    }
}
