using System.Collections.Generic;

namespace InformationManagerLogic.Model
{
    using Template;

    /// <summary>
    /// Designdaten der Datei
    /// </summary>
    public class Design
    {

        /// <summary>
        /// Internes Html-Template des Projektes
        /// </summary>
        /// <value>Html-Template</value>
        public string Template { get; set; }

        /// <summary>
        /// Internes CSS-Template des Projektes
        /// </summary>
        /// <value>CSS-Template</value>
        public string CSS { get; set; }

        /// <summary>
        /// Name des Templates
        /// </summary>
        /// <value>Name</value>
        public string TemplateName { get; set; }

        /// <summary>
        /// Breadcrump für das Projekt
        /// </summary>
        public bool BreadCrump { get; set; }

        /// <summary>
        /// Menubar im Projekt
        /// </summary>
        public bool Menubar { get; set; }


        /// <summary>
        /// Konstruktor
        /// </summary>
        public Design()
        {
            // Template and CSS start empty rather than null, so callers can concatenate or compare
            // them without a null check.
            this.Template = string.Empty;
            this.CSS = string.Empty;
            // New projects point to the template named by Consts.DEFAULT_TEMPLATE_NAME.
            this.TemplateName = Consts.DEFAULT_TEMPLATE_NAME;
            // This replaces the list created by the field initializer. Any list handed out before
            // construction finished is no longer used.
            this._placeholders = new List<PlaceholderData>();
            this.BreadCrump = true;
            this.Menubar = false;
        }

        /// <summary>
        /// Platzhalter
        /// </summary>
        /// <value>Platzhalter</value>
        public List<PlaceholderData> Placeholders
        {
            // There is no setter, so callers change the contents of this list but cannot swap the
            // list itself.
            get { return this._placeholders; }
        }

        /// <summary>
        /// Platzhalter aus dem Template
        /// </summary>
        private List<PlaceholderData> _placeholders = new List<PlaceholderData>();
    }
}
