namespace InformationManagerLogic.Model
{
    /// <summary>
    /// Einstellungsklasse
    /// </summary>
    public class GeneralSettings
    {


        /// <summary>
        /// URL-Root für das Projekt
        /// </summary>
        /// <value>URL</value>
        public string UrlProject
        {
            // There is no default, so the value is null until it is set.
            get;
            set;
        }

        /// <summary>
        /// Dateinamen optimiert übernehmen
        /// </summary>
        public bool OptimizeFileNames
        {
            get
            {
                return this._optimizeFileNames;
            }
            set
            {
                // File name optimization defaults to true. AutoExport, Sitemap and ImageSitemap
                // default to false.
                this._optimizeFileNames = value;
            }
        }

        /// <summary>
        /// AutoExport aktiv
        /// </summary>
        public bool AutoExport
        {
            get
            {
                return _autoExport;
            }

            set
            {
                _autoExport = value;
            }
        }

        /// <summary>
        /// Sitemap im Export hinterlegen
        /// </summary>
        public bool Sitemap
        {
            get
            {
                return _sitemap;
            }

            set
            {
                _sitemap = value;
            }
        }

        /// <summary>
        /// Sitemap für Images im Export hinterlegen
        /// </summary>
        public bool ImageSitemap
        {
            get
            {
                return this._imageSitemap;
            }

            set
            {
                // ImageSitemap is stored independently of Sitemap. This class does not enforce any
                // dependency between the two.
                this._imageSitemap = value;
            }
        }

        /// <summary>
        /// Bilder beim Export zusätzlich als WebP ablegen
        /// </summary>
        public bool WebPImage { get; set; }

        /// <summary>
        /// Suchseite (HTML) beim Export erzeugen
        /// </summary>
        public bool AddHtmlSearch { get; set; }

        /// <summary>
        /// Projekt automatisch speichern
        /// </summary>
        public bool AutoSave { get; set; }

        /// <summary>
        /// Dateinamen optimiert übernehmen
        /// </summary>
        private bool _optimizeFileNames = true;

        /// <summary>
        /// AutoExport aktiv
        /// </summary>
        private bool _autoExport;

        /// <summary>
        /// Sitemap im Export hinterlegen
        /// </summary>
        private bool _sitemap;

        /// <summary>
        /// Imagesitemap anlegen
        /// </summary>
        private bool _imageSitemap;
    }
}
