namespace InformationManagerLogic.Model.Template
{
    /// <summary>
    /// Template-Platzhalter
    /// </summary>
    public class PlaceholderData
    {
        /// <summary>
        /// Name des Platzhalters
        /// </summary>
        /// <value>Name</value>
        public string Name { get; set; }

        /// <summary>
        /// Beschreibung
        /// </summary>
        /// <value>Beschreibung</value>
        public string Description { get; set; }

        /// <summary>
        /// ID des Platzhalters
        /// </summary>
        /// <value>ID</value>
        public string ID { get; set; }

        /// <summary>
        /// Inhalt des Platzhalters
        /// </summary>
        /// <value>Inhalt</value>
        public string Content { get; set; }

        /// <summary>
        /// Standardplatzhalter
        /// </summary>
        public bool Default { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public PlaceholderData()
        {
            // All strings start as "" rather than null, so GetFullIDString and Clone never work
            // with null values unless a caller sets one.
            this.ID = string.Empty;
            this.Name = string.Empty;
            this.Description = string.Empty;
            this.Content = string.Empty;
            this.Default = false;
        }

        /// <summary>
        /// IDString kompletteten
        /// </summary>
        /// <returns>IDString</returns>
        public string GetFullIDString()
        {
            // The ID is wrapped as an HTML comment, the same as Consts.COMMENT_START/COMMENT_END.
            // Example: ID "footer" becomes "<!--footer-->".
            return "<!--" + this.ID + "-->";
        }
        /// <summary>
        /// Platzhalter klonen
        /// </summary>
        /// <returns>Klon</returns>
        public PlaceholderData Clone()
        {
            // All properties are strings or bools, so the clone shares no changeable state with
            // the original.
            return new PlaceholderData() { ID = this.ID, Name = this.Name, Default = this.Default, Content = this.Content, Description = this.Description };
        }
    }
}
