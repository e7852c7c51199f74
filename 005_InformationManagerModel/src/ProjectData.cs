using System;
using System.Collections.Generic;
using System.IO;
using Utils.Observer;

namespace InformationManagerModel
{
    public class ProjectData : IObserveable
    {
        private DirectoryNode _root = new DirectoryNode(null);
        public DirectoryNode Root
        {
            get { return _root; }
            set { _root = value;  }
        }

        private string _exportPath = "";

        //Exportpfad im lokalen Verzeichnis
        public string ExportPath
        {
            get { return _exportPath; }
            set { _exportPath = value; }
        }
       
        private DirectoryNode _selectedNode;

        public DirectoryNode SelectedNode
        {
            get { return _selectedNode; }
            set { _selectedNode = value; }
        }

        private bool _dirty;

        public bool Dirty
        {
            get { return _dirty; }
            set { _dirty = value; }
        }

        public string ProjectFileName { get; set; }

        public string ProjectPath
        {
            get { return Path.GetDirectoryName(ProjectFileName); }
        }

        private Design _design;
        private FTPSettings _ftpSettings;
        private GeneralSettings _generalSettings;


        public ProjectData()
        {
            this.Init();
        }

        public Design Design
        {
            get { return _design; }
            set { _design = value; }
        }

        public FTPSettings FTPSettings
        {
            get { return _ftpSettings; }
            set { _ftpSettings = value; }
        }

        public GeneralSettings GeneralSettings
        {
            get { return _generalSettings; }
            set { _generalSettings = value; }
        }

        public void Init()
        {
            _selectedNode = null;
            
            _design = new Design();
            _ftpSettings = new FTPSettings();
            _generalSettings = new GeneralSettings();
            this.ProjectFileName = "";

            _root = new DirectoryNode(null);

        }

        #region Observer

        List<IObserver> observers = new List<IObserver>();

        public void Register(IObserver anObserver)
        {
            observers.Add(anObserver);
        }

        public void UnRegister(IObserver anObserver)
        {
            observers.Remove(anObserver);
        }

        public void NotifyObservers(Notification info)
        {
            foreach (var obs in observers)
            {
                obs.Notify(info);
            }
        }
        #endregion
    }
}
