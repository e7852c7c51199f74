namespace InformationManagerModel
{
    public class FileNode
    {

        private string _label = "";

        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        private DirectoryNode _parent;

        public DirectoryNode Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }
       

    }
}
