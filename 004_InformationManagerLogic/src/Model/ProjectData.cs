/*
 * Holds the state of one open help project: the root DirectoryNode tree, the current selection and
 * editor caret, word counts, and the project file name from which ProjectPath is derived. It also
 * holds the design, FTP, meta, general, CHM and help-exporter settings objects. The constructor
 * and Init build a fresh default set of these sub-objects. Init can be called again to reset the
 * project; it replaces the objects, so references held elsewhere to the old ones are no longer
 * part of the project. Observers are kept in a list, and among the properties only the WordCount
 * setter sends a notification (ProjectUpdateStatus).
 */
using FTP.Logic;
using System;
using System.Collections.Generic;
using System.IO;
using Utils.Observer;

namespace InformationManagerLogic.Model
{
    /// <summary>
    /// Summary description for ProjectData.
    /// </summary>
    public class ProjectData : IObserveable
    {
        /// <summary>
        /// Daten zur Hilfe für den Export
        /// </summary>
        private HelpExporterData _helpExporterData;

        /// <summary>
        /// CHM-Exportdaten
        /// </summary>
        private CHMExportData _chmExportData;

        /// <summary>
        /// Root-Knoten
        /// </summary>
        private DirectoryNode _root = new DirectoryNode(null);

        /// <summary>
        /// Exportpfad
        /// </summary>
        private string _exportPath = "";

        /// <summary>
        /// selektierter Node
        /// </summary>
        private DirectoryNode _selectedNode;

        /// <summary>
        /// LastSelectedNode
        /// </summary>
        private string _lastSelectedNodeID;

        /// <summary>
        /// Caretpostion des selektierten Nodes
        /// </summary>
        private int _selectedNodeCaret;

        /// <summary>
        /// Wordcount der Datei
        /// </summary>
        private int _wordCount;

        /// <summary>
        /// Selected-Wordcount
        /// </summary>
        private int _selectedWordCount = 0;

        /// <summary>
        /// Dirty
        /// </summary>
        private bool _dirty;

        /// <summary>
        /// Designklasse
        /// </summary>
        private Design _design;

        /// <summary>
        /// FTPSettings
        /// </summary>
        private FTPSetting _ftpSettings;

        /// <summary>
        /// Metasettings
        /// </summary>
        private MetaSettings _metaSettings;

        /// <summary>
        /// Generaldata
        /// </summary>
        private GeneralSettings _generalSettings;

        /// <summary>
        /// RenamedData
        /// </summary>
        private RenameData _renameData;


        /// <summary>
        /// Konstruktor
        /// </summary>
        public ProjectData()
        {
            // The _root field initializer has already built a node when Init runs, and Init
            // replaces it, so the root after construction is the one created in Init.
            this.Init();
        }

        /// <summary>
        /// Root-Node
        /// </summary>
        public DirectoryNode Root
        {
            get
            {
                return this._root;
            }

            set
            {
                // Plain assignment: the setter does not set the new root's Parent, clear
                // SelectedNode or notify observers.
                this._root = value;
            }
        }

        /// <summary>
        /// Export-Pfad
        /// </summary>
        public string ExportPath
        {
            get
            {
                return this._exportPath;
            }

            set
            {
                this._exportPath = value;
            }
        }

        /// <summary>
        /// Designdaten
        /// 
        /// </summary>
        /// <value>Designklasse</value>
        public Design Design
        {
            get
            {
                return this._design;
            }

            set
            {
                this._design = value;
            }
        }

        /// <summary>
        /// Selected-Node
        /// </summary>
        public DirectoryNode SelectedNode
        {
            get
            {
                return this._selectedNode;
            }

            set
            {
                // SelectedNode and LastSelectedNodeID are separate values; setting one does not
                // update the other.
                this._selectedNode = value;
            }
        }

        /// <summary>
        /// LastSelectedNodeID
        /// </summary>
        public string LastSelectedNodeID
        {
            get
            {
                return this._lastSelectedNodeID;
            }

            set
            {
                this._lastSelectedNodeID = value;
            }
        }

        /// <summary>
        /// Cursorposition im Editor
        /// </summary>
        public int SelectedNodeCaret
        {
            get
            {
                return this._selectedNodeCaret;
            }

            set
            {
                this._selectedNodeCaret = value;
            }
        }

        /// <summary>
        /// Wörter
        /// </summary>
        public int WordCount
        {
            get
            {
                return this._wordCount;
            }

            set
            {
                // The value is stored before notifying, so observers reading WordCount inside
                // Notify see the new count. Every assignment notifies, even with an unchanged
                // value, and the Notification is built with null as its second argument.
                this._wordCount = value;
                Notification notification = new Notification(Notification.Type.ProjectUpdateStatus, null);
                this.NotifyObservers(notification);
            }
        }

        /// <summary>
        /// SelectedWordCount
        /// </summary>
        public int SelectedWordCount
        {
            get
            {
                return this._selectedWordCount;
            }

            set
            {
                // Unlike WordCount, setting this count sends no notification.
                this._selectedWordCount = value;
            }
        }

        /// <summary>
        /// FTP-Settings
        /// </summary>
        /// <value>FTP-Settings</value>
        public FTPSetting FTPSettings
        {
            get
            {
                return this._ftpSettings;
            }

            set
            {
                this._ftpSettings = value;
            }
        }

        /// <summary>
        /// Metadaten
        /// </summary>
        /// <value>Metadaten</value>
        public MetaSettings MetaSettings
        {
            // A project-wide MetaSettings object, separate from the one each node's NodeSettings
            // holds.
            get
            {
                return this._metaSettings;
            }

            set
            {
                this._metaSettings = value;
            }
        }

        /// <summary>
        /// Generaldaten
        /// </summary>
        /// <value>Generaldaten</value>
        public GeneralSettings GeneralSettings
        {
            get
            {
                return this._generalSettings;
            }

            set
            {
                this._generalSettings = value;
            }
        }

        /// <summary>
        /// Dirty
        /// </summary>
        public bool Dirty
        {
            get
            {
                return this._dirty;
            }

            set
            {
                // A flag of its own; it is not combined with the Dirty flags of NodeSettings or
                // MetaSettings.
                this._dirty = value;
            }
        }

        /// <summary>
        /// Exportdata
        /// </summary>
        /// <value>Exportdata</value>
        public HelpExporterData HelpExporterData
        {
            get
            {
                return this._helpExporterData;
            }

            set
            {
                this._helpExporterData = value;
            }
        }

        /// <summary>
        /// Rename-Data
        /// </summary>
        /// <value>RenameData</value>
        public RenameData RenameData
        {
            get
            {
                return this._renameData;
            }

            set
            {
                this._renameData = value;
            }
        }

        /// <summary>
        /// Dateiname des Projektes
        /// </summary>
        public string ProjectFileName { get; set; }

        /// <summary>
        /// Standard-Editor des Projekts (AvalonEdit oder CKEditor)
        /// </summary>
        public NodeSettings.EditorType StandardEditorType { get; set; }

        /// <summary>
        /// Seiteneinstellungen für Dokumente aus dem Projekt
        /// </summary>
        public DADocuments.HTMLDocument HTMLDocument { get; set; }

        /// <summary>
        /// Name des Ordners in dem die Datei liegt
        /// </summary>
        public string ProjectPath
        {
            get
            {
                // Derived from ProjectFileName on each read. For example, docs/manual.helpcreator
                // gives docs, and a bare file name without a directory part gives an empty string.
                return Path.GetDirectoryName(ProjectFileName);
            }
        }

        /// <summary>
        /// CHM-Export-Data
        /// </summary>
        /// <value>CHM-Export-Data</value>
        public CHMExportData ChmExportData
        {
            get
            {
                return this._chmExportData;
            }

            set
            {
                this._chmExportData = value;
            }
        }


        /// <summary>
        /// init
        /// </summary>
        public void Init()
        {
            // Clears the selection first, since the tree is replaced a few lines below and the old
            // node would no longer belong to it.
            this._selectedNode = null;
            this._design = new Design();
            this._ftpSettings = new FTPSetting();
            this._metaSettings = new MetaSettings();
            this._generalSettings = new GeneralSettings();
            this.ProjectFileName = "";
            // New root with no parent and a fresh GUID Id from the DirectoryNode constructor; its
            // Path stays empty until set.
            this._root = new DirectoryNode(null);
            this._helpExporterData = new HelpExporterData();
            // Set through the property, which stores into the same kind of field the neighbouring
            // lines assign directly.
            this.RenameData = new RenameData();
            this._chmExportData = new CHMExportData();
            // New or reset projects default to the AvalonEdit editor.
            this.StandardEditorType = NodeSettings.EditorType.AvalonEdit;
            this.HTMLDocument = new DADocuments.HTMLDocument();
        }

        /// <summary>
        /// Init leaves this list untouched, so registered observers stay registered across a reset.
        /// </summary>
        private List<IObserver> observers = new List<IObserver>();

        /// <summary>
        /// Register
        /// </summary>
        /// <param name="anObserver">Observer</param>
        public void Register(IObserver anObserver)
        {
            // List.Add allows duplicates: an observer registered twice is notified twice per
            // notification, and one UnRegister call removes only one entry.
            this.observers.Add(anObserver);
        }

        /// <summary>
        /// UnRegister
        /// </summary>
        /// <param name="anObserver">Observer</param>
        public void UnRegister(IObserver anObserver)
        {
            this.observers.Remove(anObserver);
        }

        /// <summary>
        /// NotifyObservers
        /// </summary>
        /// <param name="info">Notification-Info</param>
        public void NotifyObservers(Notification info)
        {
            foreach (var observer in this.observers)
            {
                // Observers must not Register or UnRegister during Notify, because changing the
                // list inside this foreach makes the List enumerator throw
                // InvalidOperationException.
                observer.Notify(info);
            }
        }
    }
}
