namespace InformationManagerLogic.UIGenerators
{
    /// <summary>
    /// Bootstrap 3 class names for the positions of the generator dialog's option lists.
    /// </summary>
    internal static class BootstrapCss
    {
        /// <summary>
        /// Default, Primary, Success, Info, Warning, Danger, Link.
        /// </summary>
        private static readonly string[] ButtonOptions = { "btn-default", "btn-primary", "btn-success", "btn-info", "btn-warning", "btn-danger", "btn-link" };

        /// <summary>
        /// Standard, large, small, extra small.
        /// </summary>
        private static readonly string[] ButtonSizes = { "", "btn-lg", "btn-sm", "btn-xs" };

        internal static string ButtonOption(int index)
        {
            return Pick(ButtonOptions, index);
        }

        internal static string ButtonSize(int index)
        {
            return Pick(ButtonSizes, index);
        }

        /// <summary>
        /// The entry at index; the first one for an index outside the list (-1: nothing chosen).
        /// </summary>
        internal static string Pick(string[] values, int index)
        {
            if (index < 0 || index >= values.Length)
            {
                return values[0];
            }
            return values[index];
        }

        /// <summary>
        /// "class a b" without the empty parts.
        /// </summary>
        internal static string Join(params string[] classes)
        {
            string result = "";
            foreach (string c in classes)
            {
                if (!string.IsNullOrEmpty(c))
                {
                    result += (result.Length > 0 ? " " : "") + c;
                }
            }
            return result;
        }
    }
}
