using System;

using System.Xml;
using System.IO;
using Utils.Translate;

namespace InformationManagerModel.Template
{
    public class TemplateData
    {
        //Name
        public string Name { get; set; }

        //Name
        public TranslatedText DisplayName { get; set; }

        //Beschreibung
        public TranslatedText Description { get; set; }

        //Template Path      
        public string TemplatePath { get; set; }

        //Breadcrump zeigen ja/nein
        public bool Breadcrump { get; set; }

        //Menuleiste zeigen ja/nein
        public bool Menubar { get; set; }

        //Template der HTML-Datei
        public string HtmlTemplate { get; set; }

        //Template der CSS-Datei
        public string CSSTemplate { get; set; }

        //Zeige Navigationsleiste ja/nein
        public bool NavBar { get; set; }


        public TemplateData()
        {
            this.Name = Consts.DEFAULT_TEMPLATE_NAME;
            this.DisplayName = new TranslatedText();
            this.Description = new TranslatedText();
            this.TemplatePath = "";
            this.Breadcrump = false;
            this.Menubar = false;
            this.HtmlTemplate = "";
            this.CSSTemplate = "";
            this.NavBar = true;
        }

        //Gibt PNG mit Kurzvorschau zurück
        public string GetImagePath()
        {
            return Path.Combine(TemplatePath, Consts.FILENAME_TEMPLATE_IMG); 
        }

        public void LoadTemplate(string path)
        {            
            TemplatePath = path;
            Name = Path.GetFileName(path);

            XmlDocument xml = new XmlDocument();
            xml.Load(Path.Combine(path, Consts.FILENAME_TEMPLATE_XML));

            var elementName = xml.SelectSingleNode("/template/name");
            var txtName = new TranslatedText();
            txtName.LoadXml(elementName);
            DisplayName = txtName;

            var elementDescription = xml.SelectSingleNode("/template/description");
            var txtDescription = new TranslatedText();
            txtDescription.LoadXml(elementDescription);
            Description = txtDescription;
                       
            //Navigationsleiste anzeigen
            var elementNav = xml.SelectSingleNode("/template/options/navbar");
            NavBar = Convert.ToBoolean(elementNav.InnerText);            

            //HTML-Daten
            HtmlTemplate = File.ReadAllText(Path.Combine(path, Consts.FILENAME_TEMPLATE));

            CSSTemplate = File.ReadAllText(Path.Combine(path, Consts.FILENAME_CSS));

        }
    }
}
