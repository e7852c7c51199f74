/*
 * Keeps a most-recent-first list of project paths, capped at 20, in one shared instance that loads
 * lru.xml from the application data folder when it is constructed. Every add, remove or clear
 * rewrites that file at once. GetInstance creates the instance on first use, and on every call
 * drops entries whose file no longer exists, saving after each removal.
 */
using DALogic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace InformationManagerLogic
{
    public class RecentlyUsedProjects
    {
        private static RecentlyUsedProjects _instance;
        public const string FILENAME = "lru.xml";
        private const int MAX_COUNT = 20;

        private List<string> _projects = new List<string>();
        private List<ILRUListener> _listener = new List<ILRUListener>();

        public int Count
        {
            get
            {
                return _projects.Count;
            }
        }

        public string[] Items
        {
            get
            {
                // Returns a new array on each access, so callers cannot change the stored list
                // through it.
                return _projects.ToArray();
            }
        }

        private RecentlyUsedProjects()
        {
            Load();
        }

        public void Load()
        {
            // When lru.xml is missing the list is left as it is; when the file is present, the
            // list is cleared only after the file has parsed.
            if (File.Exists(GetFileName()))
            {
                var doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(GetFileName());

                XmlNodeList list = doc.SelectNodes("/xml/info/project");
                _projects.Clear();
                foreach (XmlNode node in list)
                {
                    var s = node.InnerText;
                    _projects.Add(s);
                }
            }
        }

        public void Clear()
        {
            _projects.Clear();
            this.Save();
        }

        public void RemoveItem(string s)
        {
            _projects.Remove(s);
            this.Save();
        }

        public void AddProject(string project)
        {
            // Contains uses case-sensitive string equality, so paths differing only in case count
            // as different projects. A known path moves to the front instead of being duplicated.
            if (_projects.Contains(project))
            {
                _projects.Remove(project);
                _projects.Insert(0, project);
            }
            else
            {
                _projects.Insert(0, project);
                // With 20 entries already stored, a new one makes 21, and RemoveAt(20) drops the
                // oldest.
                if (_projects.Count > MAX_COUNT)
                {
                    _projects.RemoveAt(MAX_COUNT);
                }
            }
            this.Save();
        }

        private void Save()
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("xml");
            XmlElement info = doc.CreateElement("info");
            doc.AppendChild(root);
            root.AppendChild(info);
            foreach (string s in _projects)
            {
                XmlElement project = doc.CreateElement("project");
                project.InnerText = s;
                info.AppendChild(project);
            }
            // Overwrites the whole file with the current list.
            doc.Save(GetFileName());
        }

        private string GetFileName()
        {
            return Path.Combine(GlobalFunctions.GetAppDataPath("CaldeRa"), FILENAME);
        }

        public static RecentlyUsedProjects GetInstance()
        {
            if (_instance == null)
            {
                _instance = new RecentlyUsedProjects();
            }
            // Walks backwards so that removing entry i leaves indices below i unchanged. Items is
            // re-read each time, giving a fresh snapshot after each removal.
            for (int i = _instance.Items.Length - 1; i >= 0; i--)
            {
                string s = _instance.Items[i];
                if (!File.Exists(s))
                {
                    _instance.RemoveItem(s);
                }
            }
            return _instance;
        }

        public List<ILRUListener> Listener
        {
            get { return _listener; }
        }
    }
}
