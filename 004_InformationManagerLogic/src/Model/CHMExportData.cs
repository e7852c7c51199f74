using InformationManagerLogic.CHM;

namespace InformationManagerLogic.Model
{
    /// <summary>
    /// CHM-Export-Paramter
    /// </summary>
    public class CHMExportData
    {
        /// <summary>
        /// Startseite im Help-Viewer (Link auf eine Seite des Projekts, leer = erste Seite)
        /// </summary>
        public string StartPage { get; set; } = "";

        /// <summary>
        /// Title in Help-Viewer
        /// </summary>
        public string Title
        {
            // The value is stored as given. A null or empty title is not replaced by the default
            // here.
            get
            {
                return _title;
            }

            set
            {
                _title = value;
            }
        }

        /// <summary>
        /// Sprache
        /// </summary>
        public int Language
        {
            get
            {
                return _language;
            }

            set
            {
                // The default index of -1 comes from the field initializer. Nothing in this class
                // keeps the value inside a valid range.
                _language = value;
            }
        }

        /// <summary>
        /// Name der Export-Datei
        /// </summary>
        public string ExportFileName
        {
            get
            {
                return _exportFileName;
            }

            set
            {
                // The extension is not checked, so a name without ".chm" is stored unchanged. The
                // default is "help.chm".
                _exportFileName = value;
            }
        }

        /// <summary>
        /// Fensterbreite
        /// </summary>
        public int WindowWidth
        {
            get
            {
                return _windowWidth;
            }

            set
            {
                // Width and height default to 1024 x 800 and are not limited to a minimum or
                // maximum.
                _windowWidth = value;
            }
        }

        /// <summary>
        /// Fensterhöhe
        /// </summary>
        public int WindowHeight
        {
            get
            {
                return _windowHeight;
            }

            set
            {
                _windowHeight = value;
            }
        }

        /// <summary>
        /// Fenster x-Position
        /// </summary>
        public int WindowLeft
        {
            get
            {
                return _windowLeft;
            }

            set
            {
                // Left and top default to 200 and 300. Negative values are accepted.
                _windowLeft = value;
            }
        }

        /// <summary>
        /// Fenster y-Position
        /// </summary>
        public int WindowTop
        {
            get
            {
                return _windowTop;
            }

            set
            {
                _windowTop = value;
            }
        }

        /// <summary>
        /// Volltextersuche
        /// </summary>
        public bool AddFullTextSearch
        {
            get
            {
                return _addFullTextSearch;
            }

            set
            {
                // The default is false, so full-text search is only part of the export after the
                // user turns it on.
                _addFullTextSearch = value;
            }
        }

        /// <summary>
        /// Button Ein-/Ausblenden
        /// </summary>
        public bool ButtonHideShow
        {
            get
            {
                return _buttonHideShow;
            }

            set
            {
                // Of the toolbar buttons, only Back, Forward and Home default to true. All others
                // start off.
                _buttonHideShow = value;
            }
        }

        /// <summary>
        /// Button zurück
        /// </summary>
        public bool ButtonBack
        {
            get
            {
                return _buttonBack;
            }

            set
            {
                _buttonBack = value;
            }
        }

        /// <summary>
        /// Button vor
        /// </summary>
        public bool ButtonForward
        {
            get
            {
                return _buttonForward;
            }

            set
            {
                _buttonForward = value;
            }
        }

        /// <summary>
        /// Button Stop
        /// </summary>
        public bool ButtonStop
        {
            get
            {
                return _buttonStop;
            }

            set
            {
                _buttonStop = value;
            }
        }

        /// <summary>
        /// Button aktualisieren
        /// </summary>
        public bool ButtonRefresh
        {
            get
            {
                return _buttonRefresh;
            }

            set
            {
                _buttonRefresh = value;
            }
        }

        /// <summary>
        /// Button Home
        /// </summary>
        public bool ButtonHome
        {
            get
            {
                return _buttonHome;
            }

            set
            {
                _buttonHome = value;
            }
        }

        /// <summary>
        /// Button Einstellungen
        /// </summary>
        public bool ButtonOptions
        {
            get
            {
                return _buttonOptions;
            }

            set
            {
                _buttonOptions = value;
            }
        }

        /// <summary>
        /// Button drucken
        /// </summary>
        public bool ButtonPrint
        {
            get
            {
                return _buttonPrint;
            }

            set
            {
                _buttonPrint = value;
            }
        }

        /// <summary>
        /// Projektname als Root hinzufügen
        /// </summary>
        public bool AddRoot
        {
            get
            {
                return _addRoot;
            }

            set
            {
                // The default is true, so the project name becomes the root of the contents tree
                // unless the user turns it off.
                _addRoot = value;
            }
        }
        /// <summary>
        /// CHM-Template-Controller
        /// </summary>
        public ChmTemplateController ChmController
        {
            get
            {
                return _chmController;
            }

            set
            {
                // A fresh controller is created for each instance. Replacing it with null is
                // accepted here, so callers must not expect a non-null value.
                _chmController = value;
            }
        }


        /// <summary>
        /// Theme 
        /// </summary>
        /// <value>Name</value>
        public string ThemeName
        {
            get
            {
                return _themeName;
            }

            set
            {
                // The default is an empty string, not null.
                _themeName = value;
            }
        }
        /// <summary>
        /// Titel des Help-Viewers
        /// </summary>
        private string _title = LogicRes.Help;
        /// <summary>
        /// Sprach-Index
        /// </summary>
        private int _language = -1;
        /// <summary>
        /// Name der Exportdatei (.chm)
        /// </summary>
        private string _exportFileName = "help.chm";
        /// <summary>
        /// Name des Themes
        /// </summary>
        private string _themeName = "";
        /// <summary>
        /// Breite des Helpviewers
        /// </summary>
        private int _windowWidth = 1024;
        /// <summary>
        /// Höhe des Helpviewers
        /// </summary>
        private int _windowHeight = 800;
        /// <summary>
        /// x-Position des Helpviewers
        /// </summary>
        private int _windowLeft = 200;
        /// <summary>
        /// y-Position des Helpviwers
        /// </summary>
        private int _windowTop = 300;
        /// <summary>
        /// Volltextersuche hinzufügen
        /// </summary>
        private bool _addFullTextSearch;
        /// <summary>
        /// Button Ein/Ausblenden
        /// </summary>
        private bool _buttonHideShow;
        /// <summary>
        /// Button Zurück
        /// </summary>
        private bool _buttonBack = true;
        /// <summary>
        /// Button Vor
        /// </summary>
        private bool _buttonForward = true;
        /// <summary>
        /// Button Stop
        /// </summary>
        private bool _buttonStop;
        /// <summary>
        /// Button Aktualisierne
        /// </summary>
        private bool _buttonRefresh;
        /// <summary>
        /// Button Home
        /// </summary>
        private bool _buttonHome = true;
        /// <summary>
        /// Button Einstellungen
        /// </summary>
        private bool _buttonOptions;
        /// <summary>
        /// Button Drucken
        /// </summary>
        private bool _buttonPrint;
        /// <summary>
        /// Projektname als Root hinzufügen
        /// </summary>
        private bool _addRoot = true;

        /// <summary>
        /// Template für den Help-Viewer
        /// </summary>
        private ChmTemplateController _chmController = new ChmTemplateController();
    }
}
