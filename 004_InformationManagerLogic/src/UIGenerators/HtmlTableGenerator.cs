using System.Collections.Generic;
using System.Linq;

namespace InformationManagerLogic.UIGenerators
{
    /// <summary>
    /// What the table dialog of the HTML editor gives for a table: its size, its CSS classes
    /// (the Bootstrap 3 table classes plus any others) and its inline style.
    /// </summary>
    public class HtmlTableGenerator
    {
        public const string CLASS_TABLE = "table";
        public const string CLASS_STRIPED = "table-striped";
        public const string CLASS_BORDERED = "table-bordered";
        public const string CLASS_HOVER = "table-hover";
        public const string CLASS_CONDENSED = "table-condensed";

        public int Rows { get; set; } = 3;

        public int Columns { get; set; } = 3;

        public bool Table { get; set; } = true;

        public bool Striped { get; set; }

        public bool Bordered { get; set; }

        public bool Hover { get; set; }

        public bool Condensed { get; set; }

        /// <summary>
        /// Further classes, separated by spaces.
        /// </summary>
        public string OtherClasses { get; set; } = "";

        public string Style { get; set; } = "";

        /// <summary>
        /// The value of the table's class attribute.
        /// </summary>
        public string GetCSS()
        {
            var classes = new List<string>();
            if (Table) classes.Add(CLASS_TABLE);
            if (Striped) classes.Add(CLASS_STRIPED);
            if (Bordered) classes.Add(CLASS_BORDERED);
            if (Hover) classes.Add(CLASS_HOVER);
            if (Condensed) classes.Add(CLASS_CONDENSED);
            classes.AddRange(Split(OtherClasses).Where(c => !classes.Contains(c)));
            return string.Join(" ", classes);
        }

        /// <summary>
        /// The value of the table's style attribute.
        /// </summary>
        public string GetStyle()
        {
            return (Style ?? "").Trim();
        }

        /// <summary>
        /// Takes the class attribute of an existing table apart: the known classes set their
        /// switches, the rest stays as further classes.
        /// </summary>
        public void SetCSS(string cssClass)
        {
            var classes = Split(cssClass).ToList();
            Table = classes.Remove(CLASS_TABLE);
            Striped = classes.Remove(CLASS_STRIPED);
            Bordered = classes.Remove(CLASS_BORDERED);
            Hover = classes.Remove(CLASS_HOVER);
            Condensed = classes.Remove(CLASS_CONDENSED);
            OtherClasses = string.Join(" ", classes);
        }

        private static IEnumerable<string> Split(string classes)
        {
            return (classes ?? "").Split(new[] { ' ', '\t', '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries).Distinct();
        }
    }
}
