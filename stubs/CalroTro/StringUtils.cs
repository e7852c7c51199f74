// Stand-in for CalroTro.StringUtils of the maker's CalroTro library (not available): string
// helpers the design logic uses.
namespace CalroTro
{
    public class StringUtils
    {
        /// <summary>
        /// Removes every block from start to end, both markers included. A start without an end
        /// after it is left as it is.
        /// </summary>
        public static string RemoveByStartEndTag(string text, string start, string end)
        {
            int from = text.IndexOf(start);
            while (from >= 0)
            {
                int to = text.IndexOf(end, from + start.Length);
                if (to < 0)
                {
                    break;
                }
                text = text.Remove(from, to + end.Length - from);
                from = text.IndexOf(start, from);
            }
            return text;
        }
    }
}
