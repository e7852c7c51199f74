namespace InformationManagerLogic.FTP
{
    public class FTPItem
    {
        private string itemname;

        private bool isDirectory;

        private ulong size;

        public FTPItem(string itemname, bool isDirectory, ulong size)
        {
            this.itemname = itemname;
            this.isDirectory = isDirectory;
            this.size = size;
        }

        public string ItemName
        {
            get { return itemname; }
            set { itemname = value; }
        }

        public bool IsDirectory
        {
            get { return isDirectory; }
            set { isDirectory = value; }
        }

        public ulong Size
        {
            get { return size; }
            set { size = value; }
        }
    }
}
