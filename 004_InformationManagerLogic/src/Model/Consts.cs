namespace InformationManagerLogic.Model
{
    /// <summary>
    /// Konstanten
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// Cachecontrol-Optionen
        /// </summary>
        public enum CacheControls
        {

            /// <summary>
            /// Kein
            /// </summary>
            None = 0,
            /// <summary>
            /// Öffentlich
            /// </summary>
            Public = 1,
            /// <summary>
            /// Privat
            /// </summary>
            Private = 2,
            /// <summary>
            /// No Cache
            /// </summary>
            NoCache = 3,
            /// <summary>
            /// No Store
            /// </summary>
            NoStore = 4
        }

        /// <summary>
        /// Markdown-File
        /// </summary>
        public const string MD_FILE = "index.md";

        /// <summary>
        /// Markdown-Extension
        /// </summary>
        public const string MD_FILE_END = ".md";

        /// <summary>
        /// HTML-Datei für Preview
        /// </summary>
        public const string MD_PREVIEW_FILE = "if_preview.html";

        /// <summary>
        /// Export-Datei
        /// </summary>
        public const string MD_FILE_EXPORT = "index.html";

        /// <summary>
        /// Filter für Dateidialog
        /// </summary>
        public static string FILE_DLG_FILTER = "DA-HelpCreator|*.helpcreator;*.alleno" + "|" + LogicRes.Consts_AllFiles + " (*.*)|*.*";

        /// <summary>
        /// Filter für Chm-Dialog
        /// </summary>
        public static string CHM_DLG_FILTER = LogicRes.CHMFile + " (*.chm)|*.chm" + "|" + LogicRes.Consts_AllFiles + " (*.*)|*.*";

        /// <summary>
        /// Datei für den Helpexplorer
        /// </summary>
        public const string HELP_EXPLORER = "HelpExplorer.exe";

        /// <summary>
        /// Endung für die Projektdatei
        /// </summary>
        public const string PROJECT_FILE_EXT = ".helpcreator";

        /// <summary>
        /// AppName
        /// </summary>
        public const string APPNAME = "DA-HelpCreator";

        /// <summary>
        /// AppID
        /// </summary>
        public const string APPID = "ixnenex.helpcreator.app";

        /// <summary>
        /// App im Appstore
        /// </summary>
        public const bool APPSTORE = false;


        /// <summary>
        /// PNg-Dateinadung
        /// </summary>
        public const string EXTENSION_PNG = ".png";

        /// <summary>
        /// JPG-Dateiendung
        /// </summary>
        public const string EXTENSION_JPG = ".jpg";

        /// <summary>
        /// Bilderextension
        /// </summary>
        public static readonly string[] IMAGE_FILES = new[] { EXTENSION_PNG,
            EXTENSION_JPG, ".jpeg"};

        /// <summary>
        /// Supportverzeichnis im Projekt
        /// </summary>
        public const string DIR_SUPPORT = "_support";

        /// <summary>
        /// Deutsch
        /// </summary>
        public const string LANG_DE = "de";

        /// <summary>
        /// Englisch
        /// </summary>
        public const string LANG_EN = "en";

        /// <summary>
        /// Undefiniert
        /// </summary>
        public const string LANG_UNDEF = "undef";

        /// <summary>
        /// Beginn-Kommentarblock im Markdowncode
        /// </summary>
        public const string COMMENT_START = "<!--";

        /// <summary>
        /// Ende-Kommentarblock im Markdowncode
        /// </summary>
        public const string COMMENT_END = "-->";

        /// <summary>
        /// Version
        /// </summary>
        public const string VERSION = "2.0.0";

        /// <summary>
        /// Unterverzeichnis für interne Daten
        /// </summary>
        public const string DIR_INTERNAL = "_internal";

        /// <summary>
        /// Verzeichnis für userspezifische Daten
        /// </summary>
        public const string DIR_USER = ".user";

        /// <summary>
        /// Datei für userspezifische Daten
        /// </summary>
        public const string DIR_USERFILE = "data.xml";

        /// <summary>
        /// Verzeichnis für Html Templates
        /// </summary>
        public const string DIR_TEMPLATE = "html_template";

        /// <summary>
        /// Verzeichnis für zusätzliche Dateien n einem Template
        /// </summary>
        public const string DIR_TEMPLATE_ADDITIONAL = "additional";

        /// <summary>
        /// Datei für Html Templates
        /// </summary>
        public const string FILENAME_TEMPLATE = "template.html";

        /// <summary>
        /// Datei für CHM-Templates
        /// </summary>
        public const string FILENAME_TEMPLATE_CHM = "chm_template.html";

        /// <summary>
        /// Datei für Templatedaten
        /// </summary>
        public const string FILENAME_TEMPLATE_XML = "template.xml";

        /// <summary>
        /// Datei für Placeholdersdaten
        /// </summary>
        public const string FILENAME_PLACEHOLDERS = "placeholders.xml";

        /// <summary>
        /// Bild des Templates
        /// </summary>
        public const string FILENAME_TEMPLATE_IMG = "template.png";

        /// <summary>
        /// CSS File des Templates
        /// </summary>
        public const string FILENAME_CSS = "additional.css";

        /// <summary>
        /// Name des Standard-Templates
        /// </summary>
        public const string DEFAULT_TEMPLATE_NAME = "1";
    }
}
