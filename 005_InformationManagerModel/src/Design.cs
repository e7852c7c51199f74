using System.Collections.Generic;
using InformationManagerModel.Template;
using Utils.Translate;

namespace InformationManagerModel
{
    public class Design
    {

        //template
        public string Template { get; set; }

        //css
        public string CSS { get; set; }

        //Name des für den Export verwendeten Templates
        public string TemplateName { get; set; }

        private List<PlaceholderData> _placeholders = new List<PlaceholderData>();
       
        public List<PlaceholderData> Placeholders
        {
            get {  return _placeholders;  }
        }

        //Breadcrump ja/nein
        public bool BreadCrump { get; set; }

        //Navigationsleiste ja/nein
        public bool Menubar { get; set; }


        public Design()
        {
            Template = "";
            CSS = "";

            TemplateName = Consts.DEFAULT_TEMPLATE_NAME;
            _placeholders = new List<PlaceholderData>();            
            BreadCrump = true;
            Menubar = false;
        }

    }
}
