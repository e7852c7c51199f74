namespace InformationManagerLogic.Model.Template
{
    using System;
    using System.IO;
    using System.Xml;

    using Utils.Translate;

    /// <summary>
    /// Template-Daten
    /// </summary>
    public class TemplateData
    {
        /// <summary>
        /// Name des Templates entspricht dem Verzeichnisnamen
        /// </summary>
        /// <value>Name</value>
        public string Name { get; set; }
        /// <summary>
        /// Anzeigbarer Name des Templates nach dem Sprache der Software
        /// </summary>
        /// <value>Name</value>
        public TranslatedText DisplayName { get; set; }
        /// <summary>
        /// Beschreibung des Templates nach dem Sprache der Software
        /// </summary>
        /// <value>Beschreibung</value>
        public TranslatedText Description { get; set; }
        /// <summary>
        /// Breadcrump anzeigen
        /// </summary>
        /// <value>Breadcrump anzeigen</value>        
        public bool Breadcrump { get; set; }
        /// <summary>
        /// Menubar anzeigen
        /// </summary>
        /// <value>Menubar anzeigen</value>
        public bool Menubar { get; set; }

        /// <summary>
        /// Pfad zum Template
        /// </summary>
        /// <value>Pfad</value>
        public string TemplatePath { get; set; }

        /// <summary>
        /// Html-Template
        /// </summary>
        /// <value>Html-Template</value>
        public string HtmlTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// CSS-Template
        /// </summary>
        /// <value>CSS-Template</value>
        public string CSSTemplate
        {
            get;
            set;
        }

        /// <summary>
        ///  Navigationsleiste im Template vorhanden
        /// </summary>
        /// <value>Navigationsleiste vorhanden</value>
        public bool NavBar
        {
            get;
            set;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public TemplateData()
        {
            // The defaults apply until LoadTemplate runs. NavBar defaults to true, Breadcrump and
            // Menubar to false.
            Name = Consts.DEFAULT_TEMPLATE_NAME;
            DisplayName = new TranslatedText();
            Description = new TranslatedText();
            TemplatePath = string.Empty;
            Breadcrump = false;
            Menubar = false;
            HtmlTemplate = string.Empty;
            CSSTemplate = string.Empty;
            NavBar = true;
        }

        /// <summary>
        /// Pfad zum Bild des Templates
        /// </summary>
        /// <returns>Bildpfad</returns>
        public string GetImagePath()
        {
            string imageFile = Consts.FILENAME_TEMPLATE_IMG;
            // Only English switches images: "template.png" becomes "template_en.png". Every other
            // language uses the base image.
            if (AppSettings.Lang == ModelConsts.EN)
            {
                imageFile = imageFile.Replace(".png", "_en.png");
            }
            // The image path is built without checking that the file exists.
            return System.IO.Path.Combine(TemplatePath, imageFile);
        }

        /// <summary>
        /// Template laden
        /// </summary>
        /// <param name="path">Pfad zum Template</param>
        public void LoadTemplate(string path)
        {
            this.TemplatePath = path;
            // Bezeichnung wird aus dem Verzeichnisnamen gelesen
            string folder = System.IO.Path.GetFileName(path);
            // The name is the folder name, so a path with a trailing separator gives an empty
            // name.
            this.Name = folder;
            XmlDocument doc = new XmlDocument();
            string templateXmlFile = System.IO.Path.Combine(path, Consts.FILENAME_TEMPLATE_XML);
            // A missing template.xml throws here, before any display text is replaced.
            doc.Load(templateXmlFile);
            XmlNode name = doc.SelectSingleNode("/template/name");

            TranslatedText displayName = new TranslatedText();
            // Null is passed on if the element is missing. How that is handled depends on
            // TranslatedText.LoadXml.
            displayName.LoadXml(name);
            this.DisplayName = displayName;
            XmlNode description = doc.SelectSingleNode("/template/description");
            TranslatedText descriptionText = new TranslatedText();
            descriptionText.LoadXml(description);
            this.Description = descriptionText;
            // A missing navbar element throws NullReferenceException. Text other than "true" or
            // "false" makes Convert.ToBoolean throw FormatException.
            string navbar = doc.SelectSingleNode("/template/options/navbar").InnerText;
            // Breadcrump and Menubar are not read from the XML, so they keep their current values.
            this.NavBar = Convert.ToBoolean(navbar);
            // Both template.html and additional.css must exist in the template folder. A missing
            // file throws and leaves the earlier properties already changed.
            this.HtmlTemplate = File.ReadAllText(System.IO.Path.Combine(path, Consts.FILENAME_TEMPLATE));
            this.CSSTemplate = File.ReadAllText(System.IO.Path.Combine(path, Consts.FILENAME_CSS));
        }
    }
}
