/*
 * Holds the string markers used for Markdown list items, headings of levels one to four, quotes,
 * bold and italic text and horizontal lines, along with HTML tag pairs for code, keyboard,
 * highlighted and deleted text.
 */
using InformationManagerLogic;

namespace InformationManagerLogic
{
    public class MarkdownConsts
    {
        public const string UNNUMBERED = "- ";
        public const string ORDERED_START = "1. ";
        /// <summary>
        /// Unlike ORDERED_START, this holds only the separator, with no number before it.
        /// </summary>
        public const string ORDERED = ". ";

        public const string HEADER = "#";

        public const string H1_START = "# ";
        /// <summary>
        /// Each closing heading marker mirrors its opening one, with the space before the hashes
        /// instead of after.
        /// </summary>
        public const string H1_END = " #";
        public const string H2_START = "## ";
        public const string H2_END = " ##";

        public const string H3_START = "### ";
        public const string H3_END = " ###";
        public const string H4_START = "#### ";
        public const string H4_END = " ####";

        public const string QUOTE = "> ";

        public const string BOLD = "**";
        public const string ITALIC = "*";

        public const string LINE = "----------";

        /// <summary>
        /// From here on the markers are HTML tags rather than Markdown symbols.
        /// </summary>
        public const string CODE_START = "<code>";
        public const string CODE_END = "</code>";
        public const string KBD_START = "<kbd>";
        public const string KBD_END = "</kbd>";
        public const string MARK_START = "<mark>";
        public const string MARK_END = "</mark>";

        public const string DEL_START = "<del>";
        public const string DEL_END = "</del>";
    }
}
