using System.Drawing;

namespace LanleBex.Logic.Web
{
    /// <summary>
    /// Colour values for HTML.
    /// </summary>
    public static class HtmlColors
    {
        /// <summary>
        /// The colour as six hex digits "RRGGBB", without the leading '#'.
        /// </summary>
        public static string FromColor(Color color)
        {
            return color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }
    }
}
