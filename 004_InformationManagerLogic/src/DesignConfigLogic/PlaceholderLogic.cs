/*
 * Keeps a working copy of the project's placeholder values for editing and adds every default
 * placeholder from html_template\placeholders.xml. Defaults are read with their name, description
 * and default content in the current UI language. Project entries are cloned, so edits stay local
 * until UpdateModel copies the working list back into the project data. Placeholders are matched
 * by ID, and their tags in a template have the form "<!--ID-->".
 */
using InformationManagerLogic.FileOperations;
using InformationManagerLogic.Model;
using InformationManagerLogic.Model.Template;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Utils.Translate;

namespace InformationManagerLogic.DesignConfigLogic
{
    public class PlaceholderLogic
    {
        /// <summary>
        /// Definitions from placeholders.xml; only these count as defaults or as available for a
        /// template.
        /// </summary>
        private List<PlaceholderData> _defaultPlaceholders = new List<PlaceholderData>();
        /// <summary>
        /// Working list: clones of the project's entries, followed by any defaults the project does
        /// not have yet.
        /// </summary>
        private List<PlaceholderData> _placeHolders = new List<PlaceholderData>();

        public PlaceholderLogic()
        {
            // Must run before AddMissingDefaultPlaceholders, which compares against the list
            // loaded here.
            LoadFromXml();

            foreach (var placeholder in ProjectLogic.Instance.ProjectData.Design.Placeholders)
            {
                // Cloned so that edits in the working list do not reach the project until
                // UpdateModel is called.
                _placeHolders.Add(placeholder.Clone());
            }

            AddMissingDefaultPlaceholders();
        }

        public List<PlaceholderData> PlaceHolders
        {
            get
            {
                return _placeHolders;
            }
            set
            {
                _placeHolders = value;
            }
        }

        /// <summary>
        /// Adds each default whose ID is not already in the working list, so project values win
        /// over defaults with the same ID.
        /// </summary>
        private void AddMissingDefaultPlaceholders()
        {
            foreach (var defaultValue in _defaultPlaceholders)
            {
                bool found = false;

                foreach (var projectValue in _placeHolders)
                {
                    if (projectValue.ID == defaultValue.ID)
                    {
                        found = true;
                    }
                }

                if (!found)
                {
                    // The default object itself is added, not a copy, so editing it also changes
                    // the entry in _defaultPlaceholders.
                    _placeHolders.Add(defaultValue);
                }
            }
        }

        /// <summary>
        /// Returns the defaults whose tag occurs in the given template text, in the order they
        /// appear in the XML file. Placeholders that exist only in the project are never returned.
        /// </summary>
        public PlaceholderData[] GetAvailablePlaceholders(string templateContent)
        {
            List<PlaceholderData> res = new List<PlaceholderData>();
            // check what placeholders are in the template
            foreach (var placeholder in _defaultPlaceholders)
            {
                // For example, an ID of "author" is searched for as "<!--author-->".
                string tmpPlaceholder = "<!--" + placeholder.ID + "-->";
                if (templateContent.Contains(tmpPlaceholder))
                {
                    res.Add(placeholder);
                }
            }

            return res.ToArray();
        }

        /// <summary>
        /// Replaces the project's placeholder list with the working list, passing the same objects
        /// without copying them. Nothing is saved to disk here.
        /// </summary>
        public void UpdateModel()
        {
            var data = ProjectLogic.Instance.ProjectData;

            data.Design.Placeholders.Clear();
            foreach (var placeholder in _placeHolders)
            {
                data.Design.Placeholders.Add(placeholder);
            }
        }

        /// <summary>
        /// Compares by ID only, so a project entry with a default's ID counts as default even if
        /// its content differs.
        /// </summary>
        public bool IsDefaultPlaceHolder(PlaceholderData data)
        {
            foreach (var tmpData in _defaultPlaceholders)
            {
                if (tmpData.ID == data.ID)
                {
                    return true;
                }
            }
            return false;
        }

        public PlaceholderData[] GetAllPlaceHolders()
        {
            return _defaultPlaceholders.ToArray();
        }

        private void LoadFromXml()
        {
            XmlDocument doc = new XmlDocument();
            string path;
            path = FileSystem.GetApplicationPath();
            path = Path.Combine(path, "html_template");
            path = Path.Combine(path, "placeholders.xml");

            doc.Load(path);

            foreach (XmlNode node in doc.SelectNodes("/placeholders/placeholder"))
            {
                // Each placeholder element must have an id attribute; no check is made for one.
                string id = node.Attributes["id"].InnerText;
                TranslatedText translatedText = new TranslatedText();
                translatedText.LoadXml(node.SelectSingleNode("name"));

                TranslatedText translatedDesc = new TranslatedText();
                translatedDesc.LoadXml(node.SelectSingleNode("description"));

                var placeholder = new PlaceholderData();

                string lang = AppSettings.Lang;
                TranslatedText defaultValue = new TranslatedText();
                defaultValue.LoadXml(node.SelectSingleNode("default"));

                placeholder.ID = id;
                // Name, description and default content are stored as plain text in the language
                // active at load time, so switching language later does not update them.
                placeholder.Name = translatedText.GetText(lang);
                placeholder.Description = translatedDesc.GetText(lang);
                placeholder.Content = defaultValue.GetText(lang);
                placeholder.Default = true;
                _defaultPlaceholders.Add(placeholder);
            }
        }
    }
}
