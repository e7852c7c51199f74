namespace InformationManagerLogic.Model
{
    /// <summary>
    /// Modellklasse für eine Datei
    /// </summary>
    public class FileNode
    {
        /// <summary>
        /// Bezeichnung des Knotens
        /// </summary>
        public string Label
        {
            get
            {
                return this._label;
            }

            set
            {
                // The label is set independently of any file name. It starts as an empty string.
                this._label = value;
            }
        }

        /// <summary>
        /// Parent-Node
        /// </summary>
        public DirectoryNode Parent
        {
            get
            {
                return this._parent;
            }

            set
            {
                // The back reference is not synced with DirectoryNode.Files.
                this._parent = value;
            }
        }

        /// <summary>
        /// Bezeichnung des Knotens
        /// </summary>
        private string _label = "";

        /// <summary>
        /// Elternknoten
        /// </summary>
        private DirectoryNode _parent;
    }
}
