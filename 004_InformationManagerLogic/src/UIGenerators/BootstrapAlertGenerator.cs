using System;

namespace InformationManagerLogic.UIGenerators
{
    /// <summary>
    /// HTML of a Bootstrap alert box.
    /// </summary>
    public class BootstrapAlertGenerator
    {
        private static readonly string[] Types = { "alert-success", "alert-info", "alert-warning", "alert-danger" };

        /// <param name="text">content of the box</param>
        /// <param name="type">success, info, warning, danger</param>
        public string Generate(string text, int type)
        {
            return "<div class=\"alert " + BootstrapCss.Pick(Types, type) + "\" role=\"alert\">" + Environment.NewLine
                + text + Environment.NewLine
                + "</div>";
        }
    }
}
