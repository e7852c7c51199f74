namespace InformationManagerLogic.Model
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Modellklasse für Verzeichnisse
    /// </summary>
    public class DirectoryNode
    {
        /// <summary>
        /// Elternknoten
        /// </summary>
        private DirectoryNode parent;

        /// <summary>
        /// Einstellungen
        /// </summary>
        private NodeSettings _nodeSettings;

        /// <summary>
        /// aufgeklappt
        /// </summary>
        private bool _expanded;

        /// <summary>
        /// Kindknoten
        /// </summary>
        private List<DirectoryNode> _children = new List<DirectoryNode>();

        /// <summary>
        /// Dateien im Verzeichnis
        /// </summary>
        private List<FileNode> _files = new List<FileNode>();

        /// <summary>
        /// ID des Knotens
        /// </summary>
        private string _id = "";

        /// <summary>
        /// Konstrukotr
        /// </summary>
        /// <param name="parent">Elternknoten</param>
        public DirectoryNode(DirectoryNode parent)
        {
            // A null parent marks the root node, as ProjectData creates it.
            this.parent = parent;
            this.Path = string.Empty;
            // Each node gets a new GUID, so IDs differ between runs unless Id is set afterwards
            // from stored data.
            this.Id = System.Guid.NewGuid().ToString();
            // The settings keep a back reference to this node. That lets Save and Load find the
            // node's folder.
            this._nodeSettings = new NodeSettings(this);
        }


        /// <summary>
        /// Bezeichnung des Knotens
        /// </summary>
        public string Label
        {
            // The label is the last path segment. For an empty path, or one ending in a separator,
            // this is an empty string.
            get { return System.IO.Path.GetFileName(this.Path); }
        }

        /// <summary>
        /// Einstellungen speichern
        /// </summary>
        public void Save()
        {
            // This writes the settings only when they are dirty. See NodeSettings.Save.
            this.NodeSettings.Save();
        }

        /// <summary>
        /// Einstellungen laden
        /// 
        /// </summary>
        public void Load()
        {
            this.NodeSettings.Load();
        }

        /// <summary>
        /// Pfad zur Datei
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Name of the file that holds the node's page
        /// </summary>
        public string GetSaveFileName()
        {
            return Consts.MD_FILE;
        }

        /// <summary>
        /// Pfad für den Export
        /// </summary>
        /// <returns>Exportpfad</returns>
        public string GetExportPath()
        {
            // Only the characters are replaced. Separators stay, so the whole relative or absolute
            // path is converted.
            return FormatFileNameForExport(this.Path);
        }

        /// <summary>
        /// Dateinamen für den Exporten formatieren
        /// </summary>
        /// <param name="s">Name</param>
        /// <returns>ersetzte Zeichen</returns>
        public static string FormatFileNameForExport(string s)
        {
            // Umlauts and ß are replaced before the catch-all below. Otherwise they would become
            // "_". Example: "Über uns (neu)" becomes "Ueber_uns__neu_".
            s = s.Replace(" ", "_");
            s = s.Replace(",", "_");
            s = s.Replace("ö", "oe");
            s = s.Replace("ä", "ae");
            s = s.Replace("ü", "ue");
            s = s.Replace("Ö", "Oe");
            s = s.Replace("Ä", "Ae");
            s = s.Replace("Ü", "Ue");
            s = s.Replace("ß", "ss");
            s = s.Replace("(", "_");
            s = s.Replace(")", "_");
            // After the explicit replacements, every remaining non-ASCII character becomes a
            // single "_". Different names can therefore map to the same export name, for example
            // "é" and "è".
            s = Regex.Replace(s, "[^\\u0000-\\u007F]", "_");
            return s;
        }

        /// <summary>
        /// Ordnername für den Export
        /// </summary>
        /// <returns>Name</returns>
        public string GetExportDirName()
        {
            // This splits only on the platform separator. A path using the alternate separator
            // stays in one piece.
            var s = this.GetExportPath().Split(System.IO.Path.DirectorySeparatorChar);
            // Split always returns at least one element, so this branch is always taken. For an
            // empty path the result is "".
            if (s.Length > 0)
            {
                return s[s.Length - 1];
            }
            return "";
        }


        /// <summary>
        /// Dateien
        /// </summary>
        public List<FileNode> Files
        {
            get
            {
                return _files;
            }

            set
            {
                // The list is assigned as given, and null is accepted.
                _files = value;
            }
        }

        /// <summary>
        /// Kindknoten
        /// </summary>
        public List<DirectoryNode> Children
        {
            get
            {
                return this._children;
            }
        }

        /// <summary>
        /// Elternknoten
        /// </summary>
        public DirectoryNode Parent
        {
            get
            {
                return this.parent;
            }

            set
            {
                // Changing the parent does not update either parent's Children list. Callers must
                // keep both sides consistent.
                this.parent = value;
            }
        }
        /// <summary>
        /// aufgeklappt
        /// </summary>
        public bool Expanded
        {
            get
            {
                return this._expanded;
            }

            set
            {
                this._expanded = value;
            }
        }

        /// <summary>
        ///  ID 
        /// </summary>

        public string Id
        {
            get
            {
                return this._id;
            }

            set
            {
                // Setting the Id replaces the generated GUID. Uniqueness across the tree is not
                // checked here.
                this._id = value;
            }
        }

        /// <summary>
        /// Einstellungen
        /// </summary>
        public NodeSettings NodeSettings
        {
            get { return this._nodeSettings; }
        }

        /// <summary>
        /// Nodename
        /// </summary>
        /// <returns>Nodename</returns>
        public override string ToString()
        {
            return this.Label;
        }
    }
}
