namespace InformationManagerLogic.Model
{
    /// <summary>
    /// Daten zum Rename eine Datei
    /// </summary>
    public class RenameData
    {
        /// <summary>
        /// ID des Parentknotens
        /// </summary>
        public string ParentID
        {
            get
            {
                return this._parentID;
            }

            set
            {
                this._parentID = value;
            }
        }

        /// <summary>
        /// Bezeichnung des Knotens
        /// </summary>
        public string NodeLabel
        {
            get
            {
                return this._nodeLabel;
            }

            set
            {
                this._nodeLabel = value;
            }
        }

        /// <summary>
        /// DAten leeren
        /// </summary>
        public void Clear()
        {
            // Both values are reset to "" rather than null, matching the field initializers.
            this._parentID = string.Empty;
            this.NodeLabel = string.Empty;
        }

        /// <summary>
        /// ID des Parentknotens
        /// </summary>
        private string _parentID = string.Empty;

        /// <summary>
        /// Bezeichnung des Knotens
        /// </summary>
        private string _nodeLabel = string.Empty;
    }
}
