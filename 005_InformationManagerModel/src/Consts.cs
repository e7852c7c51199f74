namespace InformationManagerModel
{
    public class Consts
    {
        public const string MD_FILE = "index.md";
        public const string MD_FILE_END = ".md";
        public const string MD_PREVIEW_FILE = "if_preview.html";
        public static readonly string[] IMAGE_FILES = { ".png", ".jpg", ".jpeg" };
        public const string MD_FILE_EXPORT = "index.html";

        public const string PROJECT_FILE_EXT = ".alleno";
        public const string FILE_DLG_FILTER = "AlleNo|*.alleno|Alle Dateien (*.*)|*.*";
        public const string APPNAME = "AlleNo";
        public const string APPID = "ixnenex.alleno.app";
        public const string EXTENSION_PNG = ".png";
        public const string EXTENSION_JPG = ".jpg";
        public const string DIR_SUPPORT = "_support";

        public const string LANG_DE = "de";
        public const string LANG_EN = "en";
        public const string COMMENT_START = "<!--";
        public const string COMMENT_END = "-->";

        public const string DIR_INTERNAL = "_internal";
        public const string DIR_USER = ".user";
        public const string DIR_TEMPLATE = "html_template";
        public const string DIR_TEMPLATE_ADDITIONAL = "additional";
        public const string FILENAME_TEMPLATE = "template.html";
        public const string FILENAME_TEMPLATE_XML = "template.xml";
        public const string FILENAME_PLACEHOLDERS = "placeholders.xml";
        public const string FILENAME_TEMPLATE_IMG = "template.png";
        public const string FILENAME_CSS = "additional.css";

        public const string DEFAULT_TEMPLATE_NAME = "1";
    }
}
