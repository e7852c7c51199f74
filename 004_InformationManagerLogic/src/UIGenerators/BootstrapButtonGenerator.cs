namespace InformationManagerLogic.UIGenerators
{
    /// <summary>
    /// HTML of a Bootstrap link button.
    /// </summary>
    public class BootstrapButtonGenerator
    {
        private static readonly string[] States = { "", "active", "disabled" };

        /// <param name="label">text of the button</param>
        /// <param name="option">Default, Primary, Success, Info, Warning, Danger, Link</param>
        /// <param name="size">standard, large, small, extra small</param>
        /// <param name="status">normal, active, disabled</param>
        /// <param name="url">link target; "#" when empty</param>
        /// <param name="target">target window; no target attribute when empty</param>
        public string Generate(string label, int option, int size, int status, string url, string target)
        {
            string css = BootstrapCss.Join("btn", BootstrapCss.ButtonOption(option), BootstrapCss.ButtonSize(size), BootstrapCss.Pick(States, status));
            string href = string.IsNullOrWhiteSpace(url) ? "#" : url.Trim();
            string html = "<a href=\"" + href + "\" class=\"" + css + "\" role=\"button\"";
            if (!string.IsNullOrWhiteSpace(target))
            {
                html += " target=\"" + target.Trim() + "\"";
            }
            return html + ">" + label + "</a>";
        }
    }
}
