namespace InformationManagerLogic.Model
{
    /// <summary>
    /// HelpExporter-Paramter
    /// </summary>
    public class HelpExporterData
    {
        /// <summary>
        /// Titel im Help-Viewer
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }

            set
            {
                // The default title is "Help Explorer". It is separate from the CHM title in
                // CHMExportData.
                _title = value;
            }
        }

        /// <summary>
        /// Toolbar anzeigen
        /// </summary>
        public bool ShowToolbar
        {
            get
            {
                return _showToolbar;
            }

            set
            {
                _showToolbar = value;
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
                // The size and position defaults match CHMExportData: 1024 x 800 at 200/300.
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
        /// Fenster Mittel
        /// </summary>
        public bool WindowCenter
        {
            get
            {
                return _windowCenter;
            }

            set
            {
                // Centering defaults to true. Whether it takes precedence over
                // WindowLeft/WindowTop is decided by the code that reads these values.
                _windowCenter = value;
            }
        }

        /// <summary>
        /// Start maximiert
        /// </summary>
        public bool StartMaximized
        {
            get
            {
                return _startMaximized;
            }

            set
            {
                // StartMaximized defaults to false. Nothing here prevents it from being set
                // together with WindowCenter.
                _startMaximized = value;
            }
        }

        /// <summary>
        /// Pfad für den Export
        /// </summary>
        public string ExportDir
        {
            get
            {
                return _exportDir;
            }

            set
            {
                // The default is an empty string, not null.
                _exportDir = value;
            }
        }

        /// <summary>
        /// Titel des Help-Viewers
        /// </summary>
        private string _title = "Help Explorer";
        /// <summary>
        /// Exportpfad
        /// </summary>
        private string _exportDir = "";
        /// <summary>
        /// Navigationsleiste anzeigen
        /// </summary>
        private bool _showToolbar = true;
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
        /// Fenster im Mittelpunkt
        /// </summary>
        private bool _windowCenter = true;
        /// <summary>
        /// Fenster maximiert starten
        /// </summary>
        private bool _startMaximized;
    }
}
