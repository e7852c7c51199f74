/*
 * Keeps the application's user settings in static fields and persists them as one XML file under
 * the local application data folder. Load reads that file into the fields, first writing a file
 * from the current values through Init when none exists, and falls back to a fixed default string
 * for each element it cannot find. Save always builds a new document from the current field values
 * and overwrites the file. ResetDefaults restores part of the values and saves at once, so Save
 * and Load share only the file path from GetSettingsPath and the element names.
 */
using System;
using System.IO;
using System.Xml;

namespace InformationManagerLogic
{
    public class AppSettings
    {
        /// <summary>
        /// Name of the folder created under the local application data directory that holds the
        /// settings file.
        /// </summary>
        private const string APP_NAME = "CaldeRa";
        private static bool _autoUpdate = true;
        private const string SETTINGS_FILENAME = "settings.xml";
        private const string XML_ROOT = "xml";
        /// <summary>
        /// These initial values stay in effect until Load runs, which overwrites every field it
        /// reads with the file content or its own fallback string.
        /// </summary>
        private static int _projectSplitter = 420;
        private static string _helpCompilerPath = @"c:\Program Files (x86)\HTML Help Workshop\hhc.exe";
        private static int _editorSplitter = 243;
        private static int _windowWidth = 1055;
        private static int _windowHeight = 848;
        /// <summary>
        /// Null until Load or Init runs; both set "undef" when no language is stored.
        /// </summary>
        private static string _lang;
        private static bool _ftpDetails = false;
        private static bool _openSiteAfterUpload = true;
        /// <summary>
        /// Set only by ResetDefaults and never written by Save, so it reflects a reset only within
        /// the running process.
        /// </summary>
        private static bool _reset = false;

        public static string Lang
        {
            get { return _lang; }
            set { _lang = value; }
        }

        public static int ProjectSplitter
        {
            get { return _projectSplitter; }
            set { _projectSplitter = value; }
        }

        public static int EditorSplitter
        {
            get { return _editorSplitter; }
            set { _editorSplitter = value; }
        }

        public static int WindowWidth
        {
            get { return _windowWidth; }
            set { _windowWidth = value; }
        }

        public static int WindowHeight
        {
            get { return _windowHeight; }
            set { _windowHeight = value; }
        }

        public static bool FtpDetails
        {
            get { return _ftpDetails; }
            set { _ftpDetails = value; }
        }

        public static bool OpenSiteAfterUpload
        {
            get { return _openSiteAfterUpload; }
            set { _openSiteAfterUpload = value; }
        }

        public static bool Reset
        {
            get { return _reset; }
            set { _reset = value; }
        }

        public static bool AutoUpdate
        {
            get { return _autoUpdate; }
            set { _autoUpdate = value; }
        }

        public static string HelpCompilerPath
        {
            get { return _helpCompilerPath; }
            set { _helpCompilerPath = value; }
        }

        /// <summary>
        /// Bools are written with ToString as "True" or "False", which Convert.ToBoolean in Load
        /// parses back without regard to case. Reset is not part of the file.
        /// </summary>
        public static void Save()
        {
            string settingsPath = GetSettingsPath();
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement(XML_ROOT);
            CreateTextElement(root, doc.CreateElement("Lang"), Lang);
            CreateTextElement(root, doc.CreateElement("WindowWidth"), WindowWidth.ToString());
            CreateTextElement(root, doc.CreateElement("WindowHeight"), WindowHeight.ToString());
            CreateTextElement(root, doc.CreateElement("EditorSplitter"), EditorSplitter.ToString());
            CreateTextElement(root, doc.CreateElement("ProjectSplitter"), ProjectSplitter.ToString());
            CreateTextElement(root, doc.CreateElement("FtpDetails"), FtpDetails.ToString());
            CreateTextElement(root, doc.CreateElement("AutoUpdate"), _autoUpdate.ToString());
            CreateTextElement(root, doc.CreateElement("OpenSiteAfterUpload"), OpenSiteAfterUpload.ToString());
            CreateTextElement(root, doc.CreateElement("HelpCompilerPath"), HelpCompilerPath);

            // The root is attached after its children are filled; the document then has this
            // single element, as XmlDocument.Save requires.
            doc.AppendChild(root);
            doc.Save(settingsPath);
        }

        public static void Load()
        {
            string settingsPath = GetSettingsPath();
            // Init saves the current in-memory values, so the Load below always finds a file to
            // read.
            if (!File.Exists(settingsPath))
            {
                Init();
            }
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs referenced
            // by the file.
            doc.XmlResolver = null;
            doc.Load(settingsPath);

            Lang = GetSetting(doc, "Lang", "undef");
            // Only a missing element falls back to the default string; an element whose text
            // cannot be parsed as a number makes Convert throw out of Load.
            WindowWidth = Convert.ToInt32(GetSetting(doc, "WindowWidth", "1055"));
            WindowHeight = Convert.ToInt32(GetSetting(doc, "WindowHeight", "848"));
            EditorSplitter = Convert.ToInt32(GetSetting(doc, "EditorSplitter", "243"));
            ProjectSplitter = Convert.ToInt32(GetSetting(doc, "ProjectSplitter", "422"));
            FtpDetails = Convert.ToBoolean(GetSetting(doc, "FtpDetails", "false"));
            OpenSiteAfterUpload = Convert.ToBoolean(GetSetting(doc, "OpenSiteAfterUpload", "true"));
            AutoUpdate = Convert.ToBoolean(GetSetting(doc, "AutoUpdate", "true"));
            HelpCompilerPath = GetSetting(doc, "HelpCompilerPath", @"c:\Program Files (x86)\HTML Help Workshop\hhc.exe");
        }

        /// <summary>
        /// Marks the language as undefined and writes every other field with its current value.
        /// </summary>
        public static void Init()
        {
            Lang = "undef";
            Save();
        }

        /// <summary>
        /// Restores the editor splitter, window size and the three flags, then saves; Lang,
        /// ProjectSplitter and HelpCompilerPath keep their current values.
        /// </summary>
        public static void ResetDefaults()
        {
            _editorSplitter = 243;
            _windowWidth = 1055;
            _windowHeight = 848;
            _ftpDetails = false;
            _openSiteAfterUpload = true;
            _autoUpdate = true;
            _reset = true;
            Save();
        }

        /// <summary>
        /// Sets the text of the given node and appends it under root, so each setting becomes one
        /// child element of the root.
        /// </summary>
        private static void CreateTextElement(XmlNode root, XmlNode node, string text)
        {
            node.InnerText = text;
            root.AppendChild(node);
        }

        /// <summary>
        /// Creates the application folder if needed, so both Save and Load can use the returned
        /// path without further checks.
        /// </summary>
        private static string GetSettingsPath()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            path = Path.Combine(path, APP_NAME);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path = Path.Combine(path, SETTINGS_FILENAME);

            return path;
        }

        private static string GetSetting(XmlDocument doc, string settingName, string defaultValue)
        {
            string result = "";
            try
            {
                // A missing element makes SelectSingleNode return null and the InnerText access
                // throw; the catch turns any such failure into defaultValue.
                result = doc.SelectSingleNode("/" + XML_ROOT + "/" + settingName).InnerText;
            }
            catch
            {
                result = defaultValue;
            }
            return result;
        }
    }
}
