using System.Collections.Generic;
using System.IO;

namespace FTP.Logic
{
    /// <summary>
    /// Compares a local folder with the server folder of the settings. ListUploadFiles holds the
    /// new and changed files, relative to the local folder with a leading separator (as
    /// FTP.UploadFilesFromList joins them to the local path); ListDeleteFiles holds the server
    /// files that are missing locally, relative to the server folder with a leading "/" (as
    /// FTP.DeleteFilesFromList joins them to Dir).
    /// </summary>
    public class Sync
    {
        private FTPSetting _settings;
        private List<string> _listUploadFiles = new List<string>(100);
        private List<string> _listDeleteFiles = new List<string>(100);

        public List<string> ListUploadFiles
        {
            get { return _listUploadFiles; }
        }

        public List<string> ListDeleteFiles
        {
            get { return _listDeleteFiles; }
        }

        public Sync(string localFolder, FTPSetting settings)
        {
            _settings = settings;
            CompareFolder(localFolder, "", true);
        }

        private FTP CreateFTP(string remotePath)
        {
            FTP ftp = new FTP(_settings.Servername, _settings.Username, _settings.Password,
                _settings.Directories + remotePath, _settings.SSLTLSEncryption, _settings.AutoDelete);
            // Same rule as FTP.uploadDirectoryOnlyChangedFiles: files up to the set point are
            // always sent again, larger ones when their size differs.
            ftp.SetpointValue = _settings.SizeSetPoint;
            return ftp;
        }

        /// <summary>
        /// remotePath is "" for the top folder, else "/a/b".
        /// </summary>
        private void CompareFolder(string localDir, string remotePath, bool remoteExists)
        {
            FTP ftp = CreateFTP(remotePath);
            if (remoteExists)
            {
                ftp.ReadDir();
            }

            string[] files = Directory.GetFiles(localDir);
            string[] subDirs = Directory.GetDirectories(localDir);

            foreach (string file in files)
            {
                string name = Path.GetFileName(file);
                FTPItem item = FindItem(ftp.ListFTPItems, name, false);
                if (item == null || item.Size <= ftp.SetpointValue * 1024 ||
                    (ulong)new FileInfo(file).Length != item.Size)
                {
                    _listUploadFiles.Add((remotePath + "/" + name).Replace('/', Path.DirectorySeparatorChar));
                }
            }

            foreach (string dir in subDirs)
            {
                string name = Path.GetFileName(dir);
                CompareFolder(dir, remotePath + "/" + name, FindItem(ftp.ListFTPItems, name, true) != null);
            }

            foreach (FTPItem item in ftp.ListFTPItems)
            {
                if (item.IsDirectory)
                {
                    if (!Directory.Exists(Path.Combine(localDir, item.ItemName)))
                    {
                        AddRemoteFiles(remotePath + "/" + item.ItemName);
                    }
                }
                else if (!File.Exists(Path.Combine(localDir, item.ItemName)))
                {
                    _listDeleteFiles.Add(remotePath + "/" + item.ItemName);
                }
            }
        }

        /// <summary>
        /// Every file below a server folder that has no local counterpart.
        /// </summary>
        private void AddRemoteFiles(string remotePath)
        {
            FTP ftp = CreateFTP(remotePath);
            ftp.ReadDir();
            foreach (FTPItem item in ftp.ListFTPItems)
            {
                if (item.IsDirectory)
                    AddRemoteFiles(remotePath + "/" + item.ItemName);
                else
                    _listDeleteFiles.Add(remotePath + "/" + item.ItemName);
            }
        }

        private static FTPItem FindItem(List<FTPItem> items, string name, bool isDirectory)
        {
            foreach (FTPItem item in items)
            {
                if (item.ItemName == name && item.IsDirectory == isDirectory)
                    return item;
            }
            return null;
        }
    }
}
