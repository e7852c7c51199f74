/*
 * Settings of one DirectoryNode: a draft flag and a MetaSettings object, persisted as an XML file
 * whose path TreeHelper.GetFullPathForNode builds from the node and FILENAME. Save writes the file
 * only when its own Dirty flag or the MetaSettings Dirty flag is set, and clears both afterwards.
 * Load reads the file if it exists and assigns every value through the MetaSettings setters. The
 * element names written in Save and the XPath expressions in Load must stay identical, as each
 * value is found by name under the root element xml.
 */
namespace InformationManagerLogic.Model
{
    using System;
    using System.IO;
    using System.Xml;

    /// <summary>
    /// Nodeeinstellungen
    /// </summary>
    public class NodeSettings
    {
        /// <summary>
        /// Kind of page editor (the controls call themselves Markdown and OnlineEditor, the
        /// project's standard editor is AvalonEdit or CKEditor)
        /// </summary>
        public enum EditorType { NULL, Markdown, OnlineEditor, AvalonEdit, CKEditor }

        /// <summary>
        /// Node
        /// </summary>
        private DirectoryNode _node;

        /// <summary>
        /// Metadata
        /// </summary>
        private MetaSettings metasettings;

        /// <summary>
        /// Dateiname der Metadaten-Datei
        /// </summary>
        public static string FILENAME = "_meta.xml";

        /// <summary>
        /// Entwurf
        /// </summary>
        private bool _draft;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="node">Node</param>
        public NodeSettings(DirectoryNode node)
        {
            // The node is kept only to resolve the file path in Save and Load; DirectoryNode
            // passes itself here while it is still being constructed.
            this._node = node;
            this.metasettings = new MetaSettings();
        }

        /// <summary>
        /// Node
        /// </summary>
        /// <value>Node</value>
        public DirectoryNode Node
        {
            get { return this._node; }
        }

        /// <summary>
        /// MetaSettings
        /// </summary>
        /// <value>MetaSettings</value>
        public MetaSettings MetaSettings
        {
            get
            {
                return this.metasettings;
            }
            set
            {
                // Replacing the object also replaces the Dirty flag that Save checks; the new
                // object's own flag decides whether its values count as changed.
                this.metasettings = value;
            }
        }

        /// <summary>
        /// Dirty
        /// </summary>
        /// <value>Dirty</value>
        private bool _dirty = true;

        /// <summary>
        /// Dirty
        /// </summary>
        /// <value>Dirty</value>
        public bool Dirty
        {
            get
            {
                // _dirty starts true, so the first Save of a new instance writes the file even
                // when nothing was changed.
                return this._dirty;
            }

            set
            {
                this._dirty = value;
            }
        }

        /// <summary>
        /// Entwurf
        /// </summary>
        /// <param name="value">Wert</param>
        public void SetDraft(bool value)
        {
            // Marks dirty only on a real change. Load assigns _draft directly, so reading the
            // draft flag from the file never marks it dirty.
            if (this._draft != value)
            {
                this.Dirty = true;
            }
            this._draft = value;
        }

        /// <summary>
        /// Entwurf ?
        /// </summary>
        /// <returns>Entwurf</returns>
        public bool IsDraft()
        {
            return this._draft;
        }

        /// <summary>
        /// Einstellungen spoeichern
        /// </summary>
        public void Save()
        {
            // Wenn sich einstellungen geändert haben speichern wir
            if (this.Dirty || this.metasettings.Dirty)
            {
                string file = TreeHelper.GetFullPathForNode(this.Node, NodeSettings.FILENAME);
                var doc = new XmlDocument();
                // The root element name xml matches the /xml/ prefix of every path used in Load.
                XmlElement root = doc.CreateElement("xml");

                XmlHelper.AddElement(doc, root, "draft", this._draft);
                XmlHelper.AddElement(doc, root, "title", this.metasettings.Title);
                XmlHelper.AddElement(doc, root, "author", this.metasettings.Author);
                XmlHelper.AddElement(doc, root, "description", this.metasettings.Description);
                XmlHelper.AddElement(doc, root, "keywords", this.metasettings.Keywords);
                XmlHelper.AddElement(doc, root, "robotsnoindex", this.metasettings.RobotsNoIndex);
                XmlHelper.AddElement(doc, root, "robotsnofollow", this.metasettings.RobotsNoFollow);
                XmlHelper.AddElement(doc, root, "isdate", this.metasettings.IsDate);
                XmlHelper.AddElement(doc, root, "istime", this.metasettings.IsTime);
                // DateTime.ToString() uses the current culture's general format without fractions
                // of a second. Load's TryParse therefore reads it back only in a compatible
                // culture, and only to whole seconds.
                XmlHelper.AddElement(doc, root, "date", this.metasettings.Date.ToString());
                XmlHelper.AddElement(doc, root, "time", this.metasettings.Time.ToString());
                XmlHelper.AddElement(doc, root, "istelephone", this.metasettings.IsTelephone);
                XmlHelper.AddElement(doc, root, "recognizetelephone", this.metasettings.RecognizeTelephone);
                XmlHelper.AddElement(doc, root, "isdateexpires", this.metasettings.IsDateExpires);
                XmlHelper.AddElement(doc, root, "istimeexpires", this.metasettings.IsTimeExpires);
                XmlHelper.AddElement(doc, root, "dateexpires", this.metasettings.DateExpires.ToString());
                XmlHelper.AddElement(doc, root, "timeexpires", this.metasettings.TimeExpires.ToString());
                XmlHelper.AddElement(doc, root, "secondsexpires", this.metasettings.SecondsExpires);
                // Stored as its number, for example NoCache is written as 3; Load casts the number
                // back to the enum.
                XmlHelper.AddElement(doc, root, "cachecontrol", (int)this.metasettings.CacheControl);
                XmlHelper.AddElement(doc, root, "ispragmacachecontrol", this.metasettings.IsPragmaCacheControl);
                XmlHelper.AddElement(doc, root, "helpid", this.metasettings.HelpId);
                XmlHelper.AddElement(doc, root, "chmdirectory", this.metasettings.ChmDirectory);
                doc.AppendChild(root);
                // If saving throws, the two lines below are skipped and both flags stay set, so a
                // later Save writes again.
                doc.Save(file);
                this.Dirty = false;
                this.metasettings.Dirty = false;
            }
        }

        /// <summary>
        /// Daten für den Node laden
        /// </summary>
        public void Load()
        {
            string file = TreeHelper.GetFullPathForNode(this.Node, NodeSettings.FILENAME);
            // Without a file nothing changes: the settings keep their current values and their
            // Dirty flags.
            if (File.Exists(file))
            {
                var doc = new XmlDocument();
                // There is no catch here: a malformed file makes XmlDocument.Load throw before any
                // value is assigned.
                doc.Load(file);
                this._draft = XmlHelper.GetNode(doc, "/xml/draft", false);
                this.metasettings.Title = XmlHelper.GetNode(doc, "/xml/title", "");
                this.metasettings.Author = XmlHelper.GetNode(doc, "/xml/author", "");
                this.metasettings.Description = XmlHelper.GetNode(doc, "/xml/description", "");
                this.metasettings.Keywords = XmlHelper.GetNode(doc, "/xml/keywords", "");
                this.metasettings.RobotsNoIndex = XmlHelper.GetNode(doc, "/xml/robotsnoindex", false);
                this.metasettings.RobotsNoFollow = XmlHelper.GetNode(doc, "/xml/robotsnofollow", false);
                this.metasettings.IsDate = XmlHelper.GetNode(doc, "/xml/isdate", false);
                this.metasettings.IsTime = XmlHelper.GetNode(doc, "/xml/istime", false);
                DateTime date;
                // The TryParse result is ignored. When the text is missing or unparseable, the out
                // value is DateTime.MinValue, and that becomes the date.
                DateTime.TryParse(XmlHelper.GetNode(doc, "/xml/date", ""), out date);
                DateTime time;
                DateTime.TryParse(XmlHelper.GetNode(doc, "/xml/time", ""), out time);
                this.metasettings.Date = date;
                this.metasettings.Time = time;
                this.metasettings.IsTelephone = XmlHelper.GetNode(doc, "/xml/istelephone", false);
                this.metasettings.RecognizeTelephone = XmlHelper.GetNode(doc, "/xml/recognizetelephone", false);
                this.metasettings.IsDateExpires = XmlHelper.GetNode(doc, "/xml/isdateexpires", false);
                this.metasettings.IsTimeExpires = XmlHelper.GetNode(doc, "/xml/istimeexpires", false);
                DateTime dateexpires;
                DateTime.TryParse(XmlHelper.GetNode(doc, "/xml/dateexpires", ""), out dateexpires);
                DateTime timeexpires;
                DateTime.TryParse(XmlHelper.GetNode(doc, "/xml/timeexpires", ""), out timeexpires);
                this.metasettings.DateExpires = dateexpires;
                this.metasettings.TimeExpires = timeexpires;
                this.metasettings.SecondsExpires = XmlHelper.GetNode(doc, "/xml/secondsexpires", -1);
                // Cast without a range check, so any stored integer becomes a CacheControls value;
                // a missing element gives None (0).
                this.metasettings.CacheControl = (Consts.CacheControls)XmlHelper.GetNode(doc, "/xml/cachecontrol", 0);
                this.metasettings.IsPragmaCacheControl = XmlHelper.GetNode(doc, "/xml/ispragmacachecontrol", false);
                this.metasettings.HelpId = XmlHelper.GetNode(doc, "/xml/helpid", "");
                // Dirty flags are not reset after loading. For example, a fresh node that loads
                // the title Intro has a dirty MetaSettings, so its next Save rewrites the file.
                this.metasettings.ChmDirectory = XmlHelper.GetNode(doc, "/xml/chmdirectory", false);
            }
        }
    }
}
