/*
 * Describes one FTP entry by its name, whether it is a directory, its size and a permissions
 * object.
 */
namespace FTP.Logic
{
    public class FTPItem
    {
        private string itemname;
        private bool isDirectory;
        private ulong size;
        /// <summary>
        /// Not set by the constructor, so it stays null until Permission is assigned.
        /// </summary>
        private PermissionsHandler permission;

        /// <summary>
        /// Size is unsigned, so a negative size cannot be stored.
        /// </summary>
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

        public PermissionsHandler Permission
        {
            get { return permission; }
            set { permission = value; }
        }
    }
}
