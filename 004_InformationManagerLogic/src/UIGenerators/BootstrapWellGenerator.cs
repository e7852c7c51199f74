using System;

namespace InformationManagerLogic.UIGenerators
{
    /// <summary>
    /// HTML of a Bootstrap well (an inset box).
    /// </summary>
    public class BootstrapWellGenerator
    {
        private static readonly string[] Sizes = { "", "well-lg", "well-sm" };

        /// <param name="text">content of the well</param>
        /// <param name="size">standard, large, small</param>
        public string Generate(string text, int size)
        {
            return "<div class=\"" + BootstrapCss.Join("well", BootstrapCss.Pick(Sizes, size)) + "\">" + Environment.NewLine
                + text + Environment.NewLine
                + "</div>";
        }
    }
}
