// Stand-in for DADocuments.HTMLDocument of the maker's DADocuments library (not available): the
// page setup of a document made from the project's HTML (margins, header and footer lines,
// document information), kept with the project.
namespace DADocuments
{
    /// <summary>
    /// How the left margin is placed on the pages.
    /// </summary>
    public enum LeftBorderOptions
    {
        /// <summary>The left margin is on the left of every page.</summary>
        Normal,
        /// <summary>Left and right margins swap on even pages, for binding.</summary>
        Mirrored
    }

    public class HTMLDocument
    {
        public HTMLDocument()
        {
            BorderTop = 200;
            BorderBottom = 200;
            BorderLeft = 250;
            BorderRight = 200;
            DocInfos = true;
            Header = "";
            Footer = "";
            LeftBorderOptions = LeftBorderOptions.Normal;
        }

        /// <summary>Top margin in tenths of a millimetre.</summary>
        public double BorderTop { get; set; }

        /// <summary>Bottom margin in tenths of a millimetre.</summary>
        public double BorderBottom { get; set; }

        /// <summary>Left margin in tenths of a millimetre.</summary>
        public double BorderLeft { get; set; }

        /// <summary>Right margin in tenths of a millimetre.</summary>
        public double BorderRight { get; set; }

        /// <summary>Write the document information (title, author, keywords) into the document.</summary>
        public bool DocInfos { get; set; }

        /// <summary>Line on top of each page.</summary>
        public string Header { get; set; }

        /// <summary>Line at the bottom of each page.</summary>
        public string Footer { get; set; }

        public LeftBorderOptions LeftBorderOptions { get; set; }
    }
}
