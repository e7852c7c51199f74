/*
 * Mirrors a local folder tree onto an FTP or FTPS server through FtpWebRequest, and also lists,
 * downloads, renames and deletes remote items. Every server call builds a fresh request with
 * CreateFTPRequest for a URI made of Server, Dir and an item name, so an instance works in the
 * remote folder named by Dir. Folder-wide operations first call ReadDir, which parses the LIST
 * reply into ListFTPItems, and then compare local entries with those items or act on them.
 * Subfolders are handled by new FTP instances pointed at Dir plus the subfolder name, and their
 * result lists are merged back into the parent. Progress and the current upload file are kept in
 * the shared FTPGlobalVar values and reported through the four events.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using FTP.Resources;

namespace FTP.Logic
{
    /// <summary>
    /// Class for FTP operations
    /// </summary>
    public class FTP
    {
        // Helper for the notifications- methodes.
        private UploadProgress upldPrg = new UploadProgress();
        /// <summary>
        /// Like upldPrg above, delPrg and notUploaded are single reusable payloads: each
        /// notification overwrites their fields and passes the same object to every handler, so a
        /// handler that keeps the reference later sees newer values.
        /// </summary>
        private DeleteProgress delPrg = new DeleteProgress();
        private NotUploaded notUploaded = new NotUploaded();
        /// <summary>
        /// Unlike the other payloads, this one is replaced by a new ErrorProgress on every error
        /// notification.
        /// </summary>
        private ErrorProgress errorMessage;

        /// <summary>
        /// progressPart is this folder's share of the total progress for each subfolder, and
        /// progressPartFile the share for each file or list item; both are set by
        /// calculationsForTotalProgress and used to advance FilesTotalProgress or to give a child
        /// its ProgressIntervall.
        /// </summary>
        private double progressPart;
        private double progressPartFile;

        // EventHandler für Benachrichtigung des Fortschritts(Upload).
        public delegate void delNotifyUploadProgress(UploadProgress uploadProgress);
        /// <summary>
        /// Handlers run synchronously on the transferring thread, after every chunk of an upload,
        /// after each folder creation and for each file checked by uploadDirectoryOnlyChangedFiles.
        /// </summary>
        public event delNotifyUploadProgress NotifyUploadProgress;

        // EventHandler für Benachrichtigung des Fortschritts(Löschen).
        public delegate void delNotifyDeleteProgress(DeleteProgress deleteProgress);
        /// <summary>
        /// Raised after each file removal with fileProgress 100, after a recursive folder removal
        /// with 0, and after deleteDir with 100.
        /// </summary>
        public event delNotifyDeleteProgress NotifyDeleteProgress;

        // EventHandler für Benachrichtigung über die Datei, die nicht synchronisiert wurde.
        public delegate void delNotifyNotUploaded(NotUploaded notUploaded);
        /// <summary>
        /// Raised only by uploadDirectoryOnlyChangedFiles, for a local file that is skipped because
        /// its remote copy is above the setpoint and has the same length.
        /// </summary>
        public event delNotifyNotUploaded NotifyNotUploaded;

        // EventHandler für Benachrichtigung von Fehler.
        public delegate void delNotifyError(ErrorProgress errorMessage);
        /// <summary>
        /// Raised with a text for errors that are caught and reported, some of them before being
        /// rethrown; nothing happens when no handler is attached.
        /// </summary>
        public event delNotifyError NotifyErrorMessage;

        /// <summary>
        /// Username and password are stored as given; CreateFTPRequest reads them only while
        /// Credentials is null, and recursive operations pass them to every child instance.
        /// </summary>
        private string username;
        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        private string password;
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        private string server;
        public string Server
        {
            get { return server; }
            set { server = value; }
        }

        /// <summary>
        /// Remote folder path, placed between Server and the item name with a '/' on each side;
        /// child instances get this value plus '/' and a subfolder name, so an empty Dir gives URIs
        /// with a double slash.
        /// </summary>
        private string dir;
        public string Dir
        {
            get { return dir; }
            set { dir = value; }
        }

        private string sourcefolder;
        public string SourceFolder
        {
            get { return sourcefolder; }
            set { sourcefolder = value; }
        }

        /// <summary>
        /// The deleted, uploaded and downloaded lists collect the paths each operation completed;
        /// recursive operations append each child instance's list, so the top-level instance ends
        /// up holding the entries for the whole tree.
        /// </summary>
        private List<string> listDeletedItems;
        public List<string> ListDeletedItems
        {
            get { return listDeletedItems; }
            set { listDeletedItems = value; }
        }

        private List<string> listUploadedItems;
        public List<string> ListUploadedItems
        {
            get { return listUploadedItems; }
            set { listUploadedItems = value; }
        }

        private List<string> listDownloadedItems;
        public List<string> ListDownloadedItems
        {
            get { return listDownloadedItems; }
            set { listDownloadedItems = value; }
        }

        /// <summary>
        /// Local folder read by uploadDirectoryOnlyChangedFiles, the parameterless
        /// deleteFilesThatLocallyDontExist and getSumFileSizeForChangedFiles; UploadFilesFromList
        /// and getSumFileSize(List) put it directly in front of relative paths, with no separator
        /// added.
        /// </summary>
        private string localDirPath;
        public string LocalDirPath
        {
            get { return localDirPath; }
            set { localDirPath = value; }
        }

        private ulong setpointValue;
        /// <summary>
        /// Threshold that is read and written in units of 1024 bytes while the field holds bytes;
        /// remote files no larger than this are always sent again by
        /// uploadDirectoryOnlyChangedFiles, and larger ones only when their length differs.
        /// </summary>
        public ulong SetpointValue
        {
            get { return setpointValue / 1024; }
            set
            {
                // Setting 500 stores 512000, and reading then gives 500. Values at or above
                // ulong.MaxValue / 1024 would overflow when multiplied, so they and ulong.MaxValue
                // itself store ulong.MaxValue; reading then gives ulong.MaxValue / 1024, which a
                // child's setter maps back to ulong.MaxValue.
                if (value == ulong.MaxValue)
                    setpointValue = ulong.MaxValue;
                else if (value == 0)
                    setpointValue = 0;
                else if (value >= ulong.MaxValue / 1024)
                    setpointValue = ulong.MaxValue;
                else
                    setpointValue = value * 1024;
            }
        }

        /// <summary>
        /// Assigned to the ServicePoint of every request, so it caps the open connections to a host
        /// for all instances that share that service point.
        /// </summary>
        private static int _connectionLimit = 4;

        /// <summary>
        /// Width of the total-progress range this instance may fill; calculationsForTotalProgress
        /// divides it among files and subfolders, and uploadDirectoryOnlyChangedFiles gives each
        /// child its folder share as the child's interval.
        /// </summary>
        private double _progressIntervall;
        /// <summary>
        /// Größe des Intervalles des gesamten Fortschritts.
        /// </summary>
        public double ProgressIntervall 
        {
            get { return _progressIntervall; }
            set { _progressIntervall = value; }
        }

        /// <summary>
        /// Copied to EnableSsl on each new request, so a change takes effect with the next request.
        /// </summary>
        private Boolean _isSSLEncryption;
        /// <summary>
        /// Indiziert, ob FTP mit oder ohne SSLTLS durchgeführt werden soll.
        /// </summary>
        public Boolean IsSSLEncryption 
        {
            set { _isSSLEncryption = value; }
            get { return _isSSLEncryption; }
        }

        /// <summary>
        /// Gates deleteFilesThatLocallyDontExist(files, subDirs) and the DeleteFilesFromList call
        /// at the end of UploadFilesFromList; the parameterless deleteFilesThatLocallyDontExist and
        /// the direct delete methods don't check it.
        /// </summary>
        private Boolean _autoDelete;
        /// <summary>
        /// Indiziert, ob überflüssige Daten auf dem FTP-server gelöscht werden sollen.
        /// </summary>
        public Boolean AutoDelete
        {
            get { return _autoDelete; }
            set { _autoDelete = value; }
        }

        /// <summary>
        /// Relative file paths for UploadFilesFromList, each beginning with a separator:
        /// "/sub/a.txt" goes to Dir + "/sub" through a child instance, and "/a.txt" is sent to Dir
        /// by this instance.
        /// </summary>
        private List<string> _listFiles;
        public List<string> ListFiles
        {
            get { return _listFiles; }
            set { _listFiles = value; }
        }

        /// <summary>
        /// Relative paths of remote files to remove, in the same form as ListFiles;
        /// DeleteFilesFromList sorts this list in place.
        /// </summary>
        private List<string> _listDelFiles;
        public List<string> ListDelFiles
        {
            get { return _listDelFiles; }
            set { _listDelFiles = value; }
        }

        /// <summary>
        /// If set before the first request, this object is used for every request instead of a
        /// credential built from Username and Password.
        /// </summary>
        private ICredentials _credentials;
        /// <summary>
        /// Username and password.
        /// </summary>
        public ICredentials Credentials
        {
            get { return _credentials; }
            set { _credentials = value; }
        }

        /// <summary>
        /// Chunk size in bytes for both the upload and download copy loops.
        /// </summary>
        int bufferSize = 2048;

        /// <summary>
        /// Entries parsed from the last non-empty LIST reply of ReadDir; parseContent clears it
        /// before refilling, but an empty reply leaves the earlier entries in place.
        /// </summary>
        public List<FTPItem> ListFTPItems = new List<FTPItem>(50);

        /// <summary>
        /// Leaves Server, Dir, Username and Password null, so they have to be assigned before a
        /// request is built.
        /// </summary>
        public FTP()
        {
            listDeletedItems = new List<string>(100);
            listUploadedItems = new List<string>(100);
            listDownloadedItems = new List<string>(100);
        }

        public FTP(string server, string username, string password, string dir, bool isSSLEncrypt, bool autoDelete)
        {
            FTPConstructor(server, username, password, dir, isSSLEncrypt, autoDelete);
        }

        /// <summary>
        /// Maps FTPSetting.Directories onto Dir; the other settings map by name.
        /// </summary>
        public FTP(FTPSetting ftpSet)
        {
            FTPConstructor(ftpSet.Servername, ftpSet.Username, ftpSet.Password, ftpSet.Directories, ftpSet.SSLTLSEncryption, ftpSet.AutoDelete);
        }

        /// <summary>
        /// Shared body of the parameterised constructors: sets the properties, writes _autoDelete
        /// through its field and creates the three result lists with room for 100 entries each.
        /// </summary>
        private void FTPConstructor(string server, string username, string password, string dir, bool isSSLEncrypt, bool autoDelete)
        {
            this.Server = server;
            this.Username = username;
            this.Password = password;
            this.Dir = dir;
            this.IsSSLEncryption = isSSLEncrypt;
            this._autoDelete = autoDelete;
            listDeletedItems = new List<string>(100);
            listUploadedItems = new List<string>(100);
            listDownloadedItems = new List<string>(100);
        }

        /// <summary>
        /// Connection group names; requests that carry the same name share pooled connections on
        /// their service point.
        /// </summary>
        private string[] ftpgroupname = { "ftpgroupname0", "ftpgroupname1", "ftpgroupname2", "ftpgroupname3" };

        /// <summary>
        /// Open and configure FTP-Connection
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        private FtpWebRequest CreateFTPRequest(string uri)
        {
            try
            {
                // The cast to FtpWebRequest throws for a URI with another scheme; that error, like
                // any other here, is logged and rethrown by the catch below.
                FtpWebRequest req = (FtpWebRequest)WebRequest.Create(uri);

                // Only certificates without policy errors are accepted.
                ServicePointManager.ServerCertificateValidationCallback =
                    delegate(Object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
                    {
                        // This delegate is installed on the process-wide ServicePointManager and
                        // replaced on every call, so it decides certificate checks for all TLS
                        // connections in the application, not only for this request.
                        return errors == SslPolicyErrors.None;
                    };

                // The credential is built once and then kept, so later changes to Username or
                // Password don't reach new requests unless Credentials is reset to null.
                if (_credentials == null)
                {
                    _credentials = new NetworkCredential(username, password);
                }

                req.Credentials = _credentials;                
                // KeepAlive together with the connection group lets later requests reuse an open
                // control connection; UseBinary sends bytes unchanged, without line-ending
                // conversion, and UsePassive makes the client open the data connection.
                req.KeepAlive = true;
                req.UseBinary = true;
                req.UsePassive = true;

                // Next(0, 3) returns 0, 1 or 2, so each request joins one of the first three group
                // names in the array.
                Random rand = new Random();
                int randomIndex = rand.Next(0, 3);
                req.ConnectionGroupName = ftpgroupname[randomIndex];
                req.ServicePoint.ConnectionLimit = _connectionLimit;
                req.Timeout = int.MaxValue; //muss unbedingt gesetzt werden sonst werden keine Dateien unter Linux uebertragen
                // int.MaxValue milliseconds is about 24.8 days, both for the whole request and for
                // each read or write on its streams.
                req.ReadWriteTimeout = int.MaxValue;              
                req.EnableSsl = _isSSLEncryption;

                return req;        
            }
            catch (Exception e)
            {
                Console.WriteLine("Fehler bei CreateFTPRequest: " + e.Message);
                throw;
            }
        }

        /// <summary>
        /// Check the FTP-Connection
        /// </summary>
        /// <returns></returns>
        public Boolean CheckFTPConnection(out string errormessage)
        {
            // Returns true when a LIST of Dir gets a response; a WebException gives false together
            // with its message, while other exceptions propagate to the caller.
            errormessage = "";
            try
            {
                /* LIST-Methode aufrufen.
                 * Wird für den Test der FTP-Verbindung gebraucht. */
                FtpWebRequest ftpPingRequest = CreateFTPRequest("ftp://" + Server + "/" + Dir + "/");
                if (ftpPingRequest != null)
                {
                    ftpPingRequest.Method = "LIST";
                    // Only a successful reply matters here; the listing itself is closed unread.
                    FtpWebResponse ftpResponse = (FtpWebResponse)ftpPingRequest.GetResponse();              
                    ftpResponse.Close();
                    ftpPingRequest = null;
                }
                else
                {
                    return false;
                }
            }
            catch (WebException exc)
            {
                Console.WriteLine("Fehler beim Test der FTP-Verbindung: " + exc.Message);
                errormessage = exc.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Read the Items from the remote folder.
        /// </summary>
        /// <param name="isRetry">true on the one retry after an authentication failure</param>
        /// <returns>string array with the Item details</returns>
        public string[] ReadDir(bool isRetry = false)
        {
            try
            {
                FtpWebRequest reqFTP;

                // Enter the remote folder you want to browse (the root folder if none specified)
                reqFTP = CreateFTPRequest("ftp://" + Server + "/" + Dir + "/ -a");

                reqFTP.Method = "LIST";
                // A missing folder or a refused login makes GetResponse throw; the outer catch
                // then reports the error and rethrows it, except for the single authentication
                // retry.
                FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();

                // Put the output stream into a string
                Stream responseStream = response.GetResponseStream();
                StreamReader readStream = new StreamReader(responseStream);

                string Content = null;
                try
                {
                    // Lines are joined with '|' and the last separator is trimmed: lines A and B
                    // give "A|B|", then "A|B". With no lines at all, Content stays null.
                    while (readStream.Peek() != -1)
                    {
                        Content = Content + readStream.ReadLine() + "|";
                    }
                    if (Content != null)
                        Content = Content.Remove(Content.Length - 1, 1); // ein Pipii-Zeichen am Ende wird entfernt;
                }
                catch (WebException exc)
                {
                    Console.WriteLine(exc.ToString());
                }
                readStream.Close();
                response.Close();
                responseStream.Close();

                // Split at the Pipii-symbol
                try
                {
                    // An empty reply skips parseContent and falls through to return null, so
                    // ListFTPItems keeps whatever it held before.
                    if (Content != null && Content != "")
                    {
                        string[] pathsDir = Content.Split("|".ToCharArray());
                        // parseContent refills ListFTPItems; every call to ReadDir in this class
                        // uses that list and ignores the returned raw lines.
                        parseContent(pathsDir);
                        return pathsDir;
                    }
                }
                catch (WebException exc)
                {
                    Console.WriteLine(exc.ToString());
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Methode ReadDir: " + e.ToString());
                // Only an AuthenticationException whose inner exception is a Win32Exception is
                // retried, once, by calling ReadDir again and returning its result; a second such
                // failure is reported and rethrown like any other error.
                if (e is System.Security.Authentication.AuthenticationException)
                {
                    if (e.InnerException is System.ComponentModel.Win32Exception && !isRetry)
                    {
                        Console.WriteLine("Methode ReadDir: FTP Verbindung Athentification aufgetreten");
                        return ReadDir(true);
                    }
                    else
                    {
                        DoNotifyErrorMessage("Fehler beim Verzeichnis auslesen: " + e.Message);
                        throw;
                    }
                }
                else
                {
                    DoNotifyErrorMessage("Fehler beim Verzeichnis auslesen: " + e.Message);
                    throw;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Zerlegt die übergebene Verzeichnisliste vom Ftp-Server und speichert die einzelnen Ordner/Dateien
        /// im Ordner-Object ab
        /// </summary>
        /// <param name="directoryList">Liste des aktuellen Ordners vom FTP-Server</param>
        /// <returns>Ordnerobjekt</returns>
        private void parseContent(string[] directoryList)
        {
            try
            {
                //Reguläre Ausdrucksregel für die kryptische Zeichenketten-Zerlegung vom FTP-Server
                Regex regexp = new Regex(@"^((?<DIR>([dD]{1}))|)(?<ATTRIBS>(.*))\s(?<SIZE>([0-9]{1,}))\s(?<DATE>((?<MONTHDAY>((?<MONTH>(Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec))\s(?<DAY>([0-9\s]{2}))))\s(\s(?<YEAR>([0-9]{4}))|(?<TIME>([0-9]{2}\:[0-9]{2})))))\s(?<NAME>([^<>:""/\\|?*]{1,}))$");

                // The pattern reads a Unix-style listing line: an optional d or D into DIR,
                // everything before the size into ATTRIBS, a decimal SIZE, a month name and a
                // two-character DAY, then either a four-digit YEAR or an HH:MM TIME, and a NAME
                // without any of the characters <>:"/\|?*. The whole line must match.
                ListFTPItems.Clear();

                foreach (string str in directoryList)
                {
                    // A line that doesn't match, such as a "total" header, leaves every group
                    // empty.
                    Match m = regexp.Match(str);

                    Group DIR = m.Groups["DIR"];
                    Group ATTRIBS = m.Groups["ATTRIBS"];
                    Group SIZE = m.Groups["SIZE"];
                    Group DATE = m.Groups["DATE"];
                    Group MONTHDAY = m.Groups["MONTHDAY"];
                    Group MONTH = m.Groups["MONTH"];
                    Group DAY = m.Groups["DAY"];
                    Group YEAR = m.Groups["YEAR"];
                    Group TIME = m.Groups["TIME"];
                    Group NAME = m.Groups["NAME"];

                    // Only a lowercase d counts as a folder here; for a folder the d was taken by
                    // DIR, so ATTRIBS already starts at the permission bits.
                    if (DIR.ToString() == "d")
                    {
                        FTPItem item = new FTPItem(NAME.ToString(), true, ulong.Parse(SIZE.ToString()));
                        item.Permission = new PermissionsHandler();
                        item.Permission.SetPermissionsFromAttributes(ATTRIBS.Value);

                        //Pfade von den vorübergerechneten Ordnerbeziehung ausblenden
                        if (item.ItemName != "." && item.ItemName != "..")
                            this.ListFTPItems.Add(item);
                    }
                    else
                    {
                        // For a file DIR is empty and ATTRIBS still begins with the type
                        // character, which Substring(1) removes. A line that didn't match has an
                        // empty SIZE, so ulong.Parse throws and the empty catch drops that line.
                        try
                        {
                            FTPItem item = new FTPItem(NAME.ToString(), false, ulong.Parse(SIZE.ToString()));
                            item.Permission = new PermissionsHandler();
                            item.Permission.SetPermissionsFromAttributes(ATTRIBS.Value.Substring(1));
                            this.ListFTPItems.Add(item);
                        }
                        catch { }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Methode parseContent: " + e.ToString());
                throw;
            }
        }

        /// <summary>
        /// directoryListSimple
        /// </summary>
        /// <returns>string array</returns>
        public string[] directoryListSimple()
        {
            try
            {
                FtpWebRequest reqFTP;

                //Enter the remote folder you want to browse (the root folder if none specified)
                reqFTP = CreateFTPRequest("ftp://" + Server + "/" + Dir + "/");

                // NLST returns bare names, one per line, with no size or type, and this method
                // returns them without touching ListFTPItems.
                reqFTP.Method = "NLST";
                FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();

                // Put the output stream into a string
                Stream responseStream = response.GetResponseStream();
                StreamReader readStream = new StreamReader(responseStream);
                string Content = null;
                try
                {
                    while (readStream.Peek() != -1)
                    {
                        Content = Content + readStream.ReadLine() + "|";
                    }
                    // With an empty reply Content is null and Remove throws; that is caught and
                    // logged, the Split below throws and is caught as well, and the method returns
                    // null.
                    Content = Content.Remove(Content.Length - 1, 1); // ein Pipii-Zeichen am Ende wird entfernt;
                }

                catch (Exception exc)
                {
                    Console.WriteLine(exc.ToString());
                }

                readStream.Close();
                responseStream.Close();
                response.Close();

                // Split at the Pipii-symbol
                try
                {
                    return Content.Split("|".ToCharArray());
                }
                catch (Exception exc)
                {
                    Console.WriteLine(exc.ToString());
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                throw;
            }
            return null; //Error, nothings in String
        }

        /// <summary>
        /// Download a file
        /// </summary>
        /// <param name="remoteFile">external File name</param>
        /// <param name="localFile">local File Name</param>
        public void downloadFile(string remoteFile, string localFile)
        {
            try
            {
                FtpWebRequest ftpDownloadRequest = CreateFTPRequest("ftp://" + Server + "/" + Dir + "/" + remoteFile);

                ftpDownloadRequest.Method = "RETR";
                FtpWebResponse response = (FtpWebResponse)ftpDownloadRequest.GetResponse();
                Stream responseStream = response.GetResponseStream();
                // FileMode.Create makes a new file or truncates an existing one before any data
                // has arrived.
                FileStream writeStream = new FileStream(localFile, FileMode.Create);
                
                int Length = bufferSize;
                Byte[] buffer = new Byte[Length];
                // The first chunk is read before the try, so a failure on that read escapes to the
                // outer catch and is rethrown; a later read error removes the partial file and is
                // rethrown as well.
                int bytesRead = responseStream.Read(buffer, 0, Length);
                try
                {
                    while (bytesRead > 0)
                    {
                        writeStream.Write(buffer, 0, bytesRead);
                        bytesRead = responseStream.Read(buffer, 0, Length);
                    }//End of While
                }
                catch (Exception exc)
                {
                    Console.WriteLine(exc.ToString());
                    writeStream.Close();
                    File.Delete(localFile);
                    throw;
                }
                writeStream.Close();
                responseStream.Close();
                response.Close();
                // The file is recorded only after every chunk has been written and the streams are
                // closed.
                listDownloadedItems.Add(localFile);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Upload a file.
        /// </summary>
        /// <param name="remoteFile">external file name</param>
        /// <param name="localFile">local file name</param>
        /// <param name="isRetry">true on the one retry after an authentication failure</param>
        public void uploadFile(string remoteFile, string localFile, bool isRetry = false)
        {
            try
            {
                // Publishes the local file being sent in the shared FTPGlobalVar state before the
                // transfer starts.
                FTPGlobalVar.FileUploadName = localFile;

                FtpWebRequest ftpUploadRequest = CreateFTPRequest("ftp://" + Server + "/" + Dir + "/" + remoteFile);
                
                ftpUploadRequest.Method = "STOR";
                // The local file is opened first, so a file that can't be read leaves the server's
                // copy as it is.
                FileStream readStream = new FileStream(localFile, FileMode.Open, FileAccess.Read);
                // GetRequestStream opens the data connection for STOR; the remote file receives
                // the bytes as they are written.
                Stream strRemote = ftpUploadRequest.GetRequestStream();                

                long sourceFileSize = readStream.Length;

                int Length = bufferSize;
                Byte[] buffer = new Byte[Length];
                int bytesSent = readStream.Read(buffer, 0, Length);
                try
                {                    
                    long position = 0;

                    // The per-file percentage starts again at 0 for each file, while UploadDone
                    // adds up bytes across all files.
                    FTPGlobalVar.FileUploadProgress = 0;

                    while (bytesSent != 0)
                    {
                        position += bytesSent;
                        FTPGlobalVar.UploadDone += bytesSent;

                        strRemote.Write(buffer, 0, bytesSent);
                        bytesSent = readStream.Read(buffer, 0, Length);

                        if (sourceFileSize != 0)
                        {
                            // position * 100 / size is integer division done before the cast:
                            // after 2048 bytes of a 5000-byte file it is 204800 / 5000 = 40, so
                            // the value is a whole percent. A zero-length file never enters the
                            // loop and leaves the percentage at 0.
                            FTPGlobalVar.FileUploadProgress = (double)((position * 100) / sourceFileSize);
                            FTPGlobalVar.FileUploadProgress = Math.Round(FTPGlobalVar.FileUploadProgress, 2);
                        }

                        // Sent after every chunk, cast to int, together with the overall value
                        // kept in FilesTotalProgress.
                        DoNotifyUploadProgress((int)FTPGlobalVar.FileUploadProgress, (int)FTPGlobalVar.FilesTotalProgress, Dir + "/" + remoteFile, "Upload: ");
                    }//End of While
                    Thread.Sleep(20);
                }
                catch (Exception exc)
                {
                    Console.WriteLine(exc.ToString());
                    throw;
                }
                readStream.Close();
                strRemote.Close();
                // Closing strRemote ends the STOR transfer, and the file counts as uploaded only
                // once every chunk has been written.
                listUploadedItems.Add(localFile);
            }
            catch (Exception e)
            {
                Console.WriteLine("Methode UploadFile: " + e.ToString());
                // An authentication failure with an inner Win32Exception retries the whole upload
                // once; other errors, and a second such failure, are reported through the event and
                // not rethrown, so callers go on with the next file.
                if (e is System.Security.Authentication.AuthenticationException)
                {
                    if (e.InnerException is System.ComponentModel.Win32Exception && !isRetry)
                    {
                        Console.WriteLine("Methode UploadFile: FTP Verbindung Athentification aufgetreten");
                        uploadFile(remoteFile, localFile, true);
                    }
                    else
                    {
                        DoNotifyErrorMessage(FTPResources.FTP_ErrorUploadFile + " " + e.Message);
                    }
                }
                else
                {
                    DoNotifyErrorMessage(FTPResources.FTP_ErrorUploadFile_bei + " " + e.Message);
                }
            }
        }

        /// <summary>
        /// Fortschritt von Upload benachrichtigen.
        /// </summary>
        /// <param name="fileProgress"></param>
        /// <param name="totalProgress"></param>
        private void DoNotifyUploadProgress(int fileProgress, int totalProgress, string filename, string text)
        {
            // The shared upldPrg is filled in and the handlers run synchronously on the calling
            // thread, whose managed id is stored in the payload.
            if (NotifyUploadProgress != null && NotifyUploadProgress.GetInvocationList().Length != 0)
            {
                upldPrg.fileProgress = fileProgress;
                upldPrg.totalProgress = totalProgress;
                upldPrg.filename = filename;
                upldPrg.text = text;
                upldPrg.ThreadID = Thread.CurrentThread.ManagedThreadId;
                NotifyUploadProgress(upldPrg);
            }
        }

        /// <summary>
        /// Fortschritt von Löschen benachrichtigen.
        /// </summary>
        /// <param name="fileProgress"></param>
        /// <param name="totalProgress"></param>
        private void DoNotifyDeleteProgress(int fileProgress, int totalProgress, string filename)
        {
            // Handlers run synchronously and receive the same delPrg object every time.
            if (NotifyDeleteProgress != null && NotifyDeleteProgress.GetInvocationList().Length != 0)
            {
                delPrg.fileProgress = fileProgress;
                delPrg.totalProgress = totalProgress;
                delPrg.filename = filename;
                NotifyDeleteProgress(delPrg);
            }
        }

        /// <summary>
        /// Benachrichtigung an die ControlLeiste über die Datei senden,
        /// die beim Upload nicht übertragen wurde.
        /// </summary>
        /// <param name="filename"></param>
        private void DoNotifyNotUploaded(string filename)
        {
            if (NotifyNotUploaded != null && NotifyNotUploaded.GetInvocationList().Length != 0)
            {
                notUploaded.filename = filename;
                NotifyNotUploaded(notUploaded);
            }
        }

        /// <summary>
        /// Fehlermeldung bennachrichtigen.
        /// </summary>
        /// <param name="error"></param>
        private void DoNotifyErrorMessage(string error)
        {
            // A new ErrorProgress is made for each call, so a handler can keep it.
            if (NotifyErrorMessage != null && NotifyErrorMessage.GetInvocationList().Length != 0)
            {
                errorMessage = new ErrorProgress(error);
                NotifyErrorMessage(errorMessage);
            }
        }

        /// <summary>
        /// Delete a file
        /// </summary>
        /// <param name="deleteFile"></param>
        public void deleteFile(string deleteFile)
        {
            try
            {
                // deleteFile is a name relative to Dir; if the server refuses DELE, for instance
                // for a missing file, the error is logged and rethrown.
                FtpWebRequest ftpDeleteFileRequest = CreateFTPRequest("ftp://" + Server + "/" + Dir + "/" + deleteFile);

                ftpDeleteFileRequest.Method = "DELE";
                FtpWebResponse response = (FtpWebResponse)ftpDeleteFileRequest.GetResponse();
                response.Close();
                // Recorded as Dir + "/" + name, the same form deleteDirectory uses, so lists
                // merged from child instances hold full remote paths.
                listDeletedItems.Add(Dir + "/" + deleteFile);
                
                DoNotifyDeleteProgress(100, (int)FTPGlobalVar.FilesTotalProgress, Dir + "/" + deleteFile);
                Thread.Sleep(20);
            }
            catch (Exception e)
            {
                Console.WriteLine(deleteFile + ": " + e.ToString());
                throw;
            }
        }

        /// <summary>
        /// delete all Files and Directories in the remotefolder
        /// </summary>
        public void deleteAllFilesAndDirectories()
        {
            try
            {
                // Refreshes ListFTPItems for Dir; on a fresh child instance an empty folder leaves
                // the list empty, so the loop below does nothing.
                ReadDir();
                // Cleared so that the list names only what this call removes; a parent merges it
                // afterwards.
                listDeletedItems.Clear();
                // The loop reads this instance's list, and each subfolder is emptied by a separate
                // instance whose ReadDir fills its own list, so this list isn't changed while it
                // is enumerated.
                foreach (FTPItem item in ListFTPItems)
                {
                    if (item.IsDirectory)
                    {
                        deleteDirectory(item.ItemName);
                    }
                    else
                    {
                        deleteFile(item.ItemName);
                    }
                }
            }
            catch (WebException exc)
            {
                // Only WebException is logged here, but every exception leaves the method, so one
                // failure stops the remaining deletions.
                Console.WriteLine(exc.ToString());
                throw;
            }
        }

        /// <summary>
        /// Delete a subdirectory recursive with all included files and subdirectories.
        /// </summary>
        /// <param name="deleteDirectory"></param>
        public void deleteDirectory(string deleteDirectory)
        {
            try
            {
                // A child instance pointed at the subfolder empties it before RMD is sent; it gets
                // the credentials and the delete handler, and its own deleteDirectory calls repeat
                // this at every depth.
                FTP ftp = new FTP(server, username, password, dir + "/" + deleteDirectory, _isSSLEncryption, _autoDelete);
                ftp.Credentials = _credentials;
                ftp.NotifyDeleteProgress = this.NotifyDeleteProgress;
                ftp.deleteAllFilesAndDirectories();

                FtpWebRequest ftpDeleteDirRequest = CreateFTPRequest("ftp://" + Server + "/" + Dir + "/" + deleteDirectory);
                
                ftpDeleteDirRequest.Method = "RMD";
                FtpWebResponse response = (FtpWebResponse)ftpDeleteDirRequest.GetResponse();
                response.Close();
                // The folder's path is added before the child's entries, so the list names the
                // folder ahead of its contents.
                listDeletedItems.Add(Dir + "/" + deleteDirectory);
                listDeletedItems.AddRange(ftp.listDeletedItems);
                // Folder removals are reported with fileProgress 0, unlike file removals.
                DoNotifyDeleteProgress(0, (int)FTPGlobalVar.FilesTotalProgress, Dir + "/" + deleteDirectory);
                Thread.Sleep(20);
            }
            catch (Exception e)
            {
                Console.WriteLine(deleteDirectory + ": " + e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Delete a Directory.
        /// </summary>
        public void deleteDir()
        {
            try
            {
                // Removes the folder named by Dir itself, with no trailing slash, and doesn't add
                // it to listDeletedItems.
                FtpWebRequest ftpDeleteDirRequest = CreateFTPRequest("ftp://" + Server + "/" + Dir);

                ftpDeleteDirRequest.Method = "RMD";
                FtpWebResponse response = (FtpWebResponse)ftpDeleteDirRequest.GetResponse();
                response.Close();

                DoNotifyDeleteProgress(100, (int)FTPGlobalVar.FilesTotalProgress, Dir);
                Thread.Sleep(20);
            }
            catch (Exception e)
            {
                Console.WriteLine(Dir + ": " + e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Lösche die lokal nicht vorhanden Dateien aus der FTP-Liste.
        /// </summary>
        public void DeleteFilesFromList()
        {
            try
            {
                if (_listDelFiles != null && _listDelFiles.Count > 0)
                {
                    // Sortiere absteigend: Längere Pfade zuerst
                    _listDelFiles.Sort((x, y) => y.Length.CompareTo(x.Length));

                    // The sort works in place on the caller's list by string length, descending:
                    // "/a/b/c.txt" (10 characters) comes before "/x.txt" (6), and listDirsToDelete
                    // keeps folders in the order they are first met.
                    List<string> listDirsToDelete = new List<string>(100);

                    foreach (string delFile in _listDelFiles)
                    {
                        // Each deletion advances the shared total by the per-item share that
                        // calculationsForTotalProgress() computed from ListFiles plus
                        // ListDelFiles.
                        FTPGlobalVar.FilesTotalProgress += progressPartFile;

                        string filename = Path.GetFileName(delFile);
                        // Separators become '/', then '/' plus the file name is removed:
                        // "/sub/a.txt" gives path "/sub" and directory Dir + "/sub", while
                        // "/a.txt" gives an empty path and is deleted by this instance.
                        string path = delFile.Replace(Path.DirectorySeparatorChar, '/').Replace('/' + filename, "");
                        string directory = Dir + path;
                        
                        Console.WriteLine("DeleteFilesFromList: " + delFile +  "\n");
                        
                        if (path.Length > 0)
                        {
                            // A child instance deletes files in subfolders; it gets the delete
                            // handler but not Credentials, so it logs in with Username and
                            // Password.
                            FTP ftp = new FTP(server, username, password, directory, _isSSLEncryption, _autoDelete);
                            ftp.NotifyDeleteProgress = this.NotifyDeleteProgress;
                            ftp.deleteFile(filename);
                            
                            listDeletedItems.AddRange(ftp.ListDeletedItems);
                            // A folder is added once, however many files were deleted in it.
                            if (!listDirsToDelete.Contains(directory))
                                listDirsToDelete.Add(directory);                            
                        }
                        else 
                        {
                            deleteFile(filename);                            
                        }
                    }

                    // lösche leere Ordner
                    foreach (string dir in listDirsToDelete)
                    {
                        // A folder left empty by the deletions is removed.
                        FTP ftp = new FTP(server, username, password, dir, _isSSLEncryption, _autoDelete);
                        // A fresh instance whose folder lists nothing keeps an empty ListFTPItems,
                        // and "." and ".." are never added, so Count is 0 when the listing holds
                        // no other parsed entries.
                        ftp.ReadDir();
                        if (ftp.ListFTPItems.Count <= 0)
                        {
                            ftp.deleteDir();
                        }
                        listDeletedItems.AddRange(ftp.ListDeletedItems);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including one inside a child instance, stops the remaining
                // deletions and is rethrown after logging.
                Console.WriteLine("DeleteFilesFromList: " + e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Rename a remote file.
        /// </summary>
        /// <param name="currentFileName">current file name</param>
        /// <param name="newFileName">new file name</param>
        public void renameFile(string currentFileName, string newFileName)
        {
            try
            {
                // If the server refuses the rename, for instance because currentFileName doesn't
                // exist, the error is logged and rethrown.
                FtpWebRequest ftpRenameFileRequest = CreateFTPRequest("ftp://" + Server + "/" + Dir + "/" + currentFileName);

                ftpRenameFileRequest.Method = WebRequestMethods.Ftp.Rename;
                ftpRenameFileRequest.RenameTo = newFileName;
                FtpWebResponse response = (FtpWebResponse)ftpRenameFileRequest.GetResponse();
                response.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Create a new Directory
        /// </summary>
        /// <param name="newDirectory"></param>        
        public void createDirectory(string newDirectory)
        {
            try
            {
                // Creates a single folder below Dir; any MKD error is logged and rethrown.
                FtpWebRequest ftpuploadDirectoryRequest = CreateFTPRequest("ftp://" + Server + "/" + Dir + "/" + newDirectory);

                ftpuploadDirectoryRequest.Method = "MKD";
                FtpWebResponse response = (FtpWebResponse)ftpuploadDirectoryRequest.GetResponse();
                response.Close();

                // Reported as upload progress, reusing the last per-file percentage, with the text
                // "Erstelle Ordner: ".
                DoNotifyUploadProgress((int)FTPGlobalVar.FileUploadProgress, 
                                       (int)FTPGlobalVar.FilesTotalProgress, 
                                       Dir + "/" + newDirectory, "Erstelle Ordner: ");
                Thread.Sleep(20);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                throw;
            }
        }

        /// <summary>
        /// This method reads all data from the local folder and ulads this on the FTP-Server(the folder on the server).
        /// </summary>
        /// <param name="localDirPath"></param>
        public void uploadDirectory(string localDirPath)
        {
            // Reset on every call, including the recursive calls for subfolders, so the total
            // starts again at 0 whenever a subfolder begins.
            FTPGlobalVar.FilesTotalProgress = 0;
            string[] files = Directory.GetFiles(localDirPath, "*.*");
            string[] subDirs = Directory.GetDirectories(localDirPath);

            // Sets this folder's shares from ProgressIntervall; this method never adds them to
            // FilesTotalProgress.
            calculationsForTotalProgress(files, subDirs);

            foreach (string fileName in files)
            {
                string shortFileName = Path.GetFileName(fileName);
                // uploadFile reports its own errors and doesn't rethrow them, so one failing file
                // doesn't stop the others.
                uploadFile(shortFileName, fileName);
            }

            foreach (string dir in subDirs)
            {
                string directoryName = Path.GetFileName(dir);

                // createDirectory rethrows any MKD error, and that error ends the whole upload.
                createDirectory(directoryName);

                // The child gets Credentials but no event handlers or ProgressIntervall; its
                // uploaded list is merged once it returns.
                FTP ftp = new FTP(server, username, password, this.dir + "/" + directoryName, _isSSLEncryption, _autoDelete);
                ftp.Credentials = _credentials;
                ftp.uploadDirectory(dir);
                listUploadedItems.AddRange(ftp.ListUploadedItems);
            }
        }

        /// <summary>
        /// This method reads all data from the local folder and ulads this on the FTP-Server(the folder on the server).
        /// Here we prüfen, ob eine Datei auf dem FTP-Server auch lokal vorhanden ist und vergleichen die Größen miteinader.
        /// </summary>
        public void uploadDirectoryOnlyChangedFiles()
        {
            // Reads LocalDirPath, which must be set beforehand; the remote side is Dir.
            string[] files = Directory.GetFiles(localDirPath, "*.*");
            string[] subDirs = Directory.GetDirectories(localDirPath);

            calculationsForTotalProgress(files, subDirs);

            try
            {
                // Fills ListFTPItems with the remote folder's entries; on a fresh instance an
                // empty remote folder leaves the list empty, so every local file counts as new.
                ReadDir();
                foreach (string fileName in files)
                {
                    string shortFileName = Path.GetFileName(fileName);

                    // Advances the shared total once per local file checked, whether or not the
                    // file is then sent.
                    FTPGlobalVar.FilesTotalProgress += progressPartFile;

                    DoNotifyUploadProgress((int)FTPGlobalVar.FileUploadProgress, (int)FTPGlobalVar.FilesTotalProgress, Dir + "/" + shortFileName, FTPResources.FTP_CheckFile + " ");

                    Thread.Sleep(20);

                    int index = indexOfFTPItem(shortFileName);

                    // A file missing on the server is uploaded, and so is one whose remote size is
                    // at or below the setpoint in bytes; a larger remote copy is replaced only if
                    // the local length differs, otherwise it is reported as not uploaded. With a
                    // setpoint of 100 (102400 bytes), a 50000-byte remote copy is always sent
                    // again, and a 200000-byte one only when the local file isn't 200000 bytes
                    // long.
                    if (index > -1)
                    {
                        if (ListFTPItems[index].Size <= setpointValue)
                        {
                            uploadFile(shortFileName, fileName);
                        }
                        else
                        {
                            System.IO.FileInfo fi = new System.IO.FileInfo(fileName);
                            if (fi.Length != (long)ListFTPItems[index].Size)
                            {
                                uploadFile(shortFileName, fileName);
                            }
                            else
                            {
                                DoNotifyNotUploaded(fileName);
                                Thread.Sleep(20);
                            }
                        }
                    }
                    else
                    {
                        uploadFile(shortFileName, fileName);
                    }
                }
                foreach (string dir in subDirs)
                {
                    string directoryName = Path.GetFileName(dir);

                    // indexOfFTPItem matches by name only, so a remote file with the folder's name
                    // also prevents creating the folder.
                    if (indexOfFTPItem(directoryName) < 0)
                    {
                        createDirectory(directoryName);
                    }

                    // The child receives the credentials, local path, setpoint (multiplied again
                    // by its setter), this folder's progress share and three of the notification
                    // handlers, then recurses; its uploaded and deleted lists are merged back.
                    FTP ftp = new FTP(server, username, password, this.dir + "/" + directoryName, _isSSLEncryption, _autoDelete);
                    ftp.Credentials = _credentials;
                    ftp.LocalDirPath = dir;
                    ftp.SetpointValue = this.SetpointValue;
                    ftp.ProgressIntervall = this.progressPart;
                    ftp.NotifyUploadProgress = this.NotifyUploadProgress;
                    ftp.NotifyNotUploaded = this.NotifyNotUploaded;
                    ftp.NotifyDeleteProgress = this.NotifyDeleteProgress;
                    ftp.uploadDirectoryOnlyChangedFiles();
                    listUploadedItems.AddRange(ftp.ListUploadedItems);
                    listDeletedItems.AddRange(ftp.listDeletedItems);
                }

                // Runs after the uploads and works from the list read at the start; it does
                // nothing unless AutoDelete is set.
                deleteFilesThatLocallyDontExist(files, subDirs);
            }
            catch (WebException exc)
            {
                // Only a WebException becomes an error notification; other exceptions propagate.
                DoNotifyErrorMessage(exc.Message);
            }
        }

        /// <summary>
        /// This method deletes all Files and Directories that only exists on the FTP_server.
        /// </summary>
        /// <param name="files">All local files</param>
        /// <param name="subDirs">All local subDirectories</param>
        public void deleteFilesThatLocallyDontExist(string[] files, string[] subDirs)
        {
            // Compares remote names with the names from the given local arrays using exact,
            // case-sensitive equality; unmatched folders are removed recursively and unmatched
            // files are deleted. Matched folders aren't entered here, since
            // uploadDirectoryOnlyChangedFiles runs this for each child itself.
            if(_autoDelete)
            {
                // Enumerates the ListFTPItems filled by the caller's earlier ReadDir;
                // deleteDirectory works through a separate instance, so the list isn't changed
                // during the loop.
                foreach (FTPItem item in ListFTPItems)
                {
                    bool isItemOnHardDrive = false;

                    if (item.IsDirectory)
                    {
                        foreach (string dir in subDirs)
                        {
                            string directoryName = Path.GetFileName(dir);
                            if (item.ItemName == directoryName)
                            {
                                isItemOnHardDrive = true;
                                break;
                            }
                        }
                        if (!isItemOnHardDrive)
                            deleteDirectory(item.ItemName);
                    }
                    else
                    {
                        foreach (string file in files)
                        {
                            string filename = Path.GetFileName(file);
                            if (item.ItemName == filename)
                            {
                                isItemOnHardDrive = true;
                                break;
                            }
                        }
                        if (!isItemOnHardDrive)
                            deleteFile(item.ItemName);
                    }
                }
            }
        }

        /// <summary>
        /// Vorrechnung von pregressPart(Intervall, der den aktuellen Ordner beschreibt).
        /// </summary>
        /// <param name="files"></param>
        /// <param name="subDirs"></param>
        private void calculationsForTotalProgress(string[] files, string[] subDirs)
        {
            // Each subfolder gets an equal share, and when there are files they get one more share
            // that is split among them: ProgressIntervall 100 with 3 subfolders and 4 files gives
            // progressPart 100 / 4 = 25 and progressPartFile 25 / 4 = 6.25. With no subfolders the
            // files share the whole interval; with no files nothing is advanced per file.
            if (subDirs.Length > 0)
            {
                if (files.Length > 0)
                {
                    progressPart = ProgressIntervall / (subDirs.Length + 1);
                    progressPartFile = progressPart / files.Length;
                }
                else
                {
                    progressPart = ProgressIntervall / subDirs.Length;
                    progressPartFile = 0;
                }
            }
            else
            {
                if (files.Length > 0)
                {
                    progressPart = ProgressIntervall;
                    progressPartFile = progressPart / files.Length;
                }
                else
                {
                    progressPart = 0;
                    progressPartFile = ProgressIntervall;
                }
            }
        }

        /// <summary>
        /// Vorrechnung von pregressPart(Intervall, der den aktuellen Ordner beschreibt).
        /// </summary>
        private void calculationsForTotalProgress()
        {
            // The delete list is null when only a list of files is uploaded.
            int count = _listFiles.Count + (_listDelFiles != null ? _listDelFiles.Count : 0);

            // Every listed upload and deletion gets an equal share: ProgressIntervall 100 with 8
            // files and 2 deletions gives 10 per item. _listFiles must not be null;
            // UploadFilesFromList checks that before calling.
            if (count > 0)
            {
                progressPart = ProgressIntervall;
                progressPartFile = progressPart / count;
            }
            else
            {
                progressPart = 0;
                progressPartFile = ProgressIntervall;
            }
        }

        /// <summary>
        /// Lade alle Dateien hoch, die in der übergebenen Liste gespeichert sind
        /// </summary>
        public void UploadFilesFromList()
        {
            try
            {
                if (_listFiles != null && _listFiles.Count > 0)
                {
                    calculationsForTotalProgress();

                    foreach (string file in _listFiles)
                    {
                        // Advanced before each file is sent, so the total already includes the
                        // current file.
                        FTPGlobalVar.FilesTotalProgress += progressPartFile;
                        
                        // LocalDirPath and the relative path are joined by plain concatenation, so
                        // the relative path supplies the separator.
                        string filename = localDirPath + file;

                        string pfad = file.Replace(Path.DirectorySeparatorChar, '/');

                        string shortFileName = Path.GetFileName(file);

                        // "/sub/a.txt" gives shortFileName "a.txt", path "/sub" and directory Dir
                        // + "/sub"; "/a.txt" gives an empty path.
                        string path = pfad.Replace("/" + shortFileName, "");

                        string directory = Dir + path;                        

                        // directoryExists lists Dir + "/" + path; if that fails, the folder is
                        // created with its leading '/' removed, so "/sub" creates "sub" below Dir.
                        if (!directoryExists(path))
                        {
                            string dir = path.Substring(1);                        
                            createDirectory(dir);
                        }

                        if (path.Length > 0)
                        {
                            // Files in subfolders are sent by a child instance for that folder,
                            // which shares the upload and not-uploaded handlers; without
                            // Credentials copied, it logs in with Username and Password.
                            FTP ftp = new FTP(server, username, password, directory, _isSSLEncryption, _autoDelete);
                            ftp.NotifyUploadProgress = this.NotifyUploadProgress;
                            ftp.NotifyNotUploaded = this.NotifyNotUploaded;
                            ftp.uploadFile(shortFileName, filename);
                            listUploadedItems.AddRange(ftp.ListUploadedItems);
                        }
                        else
                        {
                            uploadFile(shortFileName, filename);
                        }
                    }
                }

                // Runs even when ListFiles was null or empty, so a list of deletions alone is
                // still processed.
                if (_autoDelete)
                {
                    DeleteFilesFromList();
                }                
            }
            catch (WebException exc)
            {
                // Only a WebException is reported here; uploadFile reports its own failures, and
                // other exceptions propagate.
                DoNotifyErrorMessage(exc.Message);
            }
        }

        /// <summary>
        /// Deletes all Files and Foldes that only exist on the FTP_Server.
        /// </summary>
        public void deleteFilesThatLocallyDontExist()
        {
            // Recursive counterpart that also enters folders present on both sides and removes
            // whatever exists only remotely; it doesn't check AutoDelete.
            string[] files = Directory.GetFiles(localDirPath, "*.*");
            string[] subDirs = Directory.GetDirectories(localDirPath);
            try
            {
                ReadDir();
                foreach (FTPItem item in ListFTPItems)
                {
                    bool isItemOnHardDrive = false;

                    if (item.IsDirectory)
                    {
                        foreach (string dir in subDirs)
                        {
                            string directoryName = Path.GetFileName(dir);
                            if (item.ItemName == directoryName)
                            {
                                isItemOnHardDrive = true;
                                break;
                            }
                        }
                        if (!isItemOnHardDrive)
                        {
                            deleteDirectory(item.ItemName);
                        }
                        else
                        {
                            // A folder present on both sides is checked by a child instance whose
                            // LocalDirPath gets a backslash and the folder name appended; its
                            // deleted list is merged afterwards.
                            FTP ftp = new FTP(server, username, password, this.dir + "/" + item.ItemName, _isSSLEncryption, _autoDelete);
                            ftp.Credentials = _credentials;
                            ftp.NotifyDeleteProgress = this.NotifyDeleteProgress;
                            ftp.LocalDirPath = localDirPath + '\\' + item.ItemName;
                            ftp.deleteFilesThatLocallyDontExist();
                            listDeletedItems.AddRange(ftp.listDeletedItems);
                        }
                    }
                    else
                    {
                        foreach (string file in files)
                        {
                            string filename = Path.GetFileName(file);
                            if (item.ItemName == filename)
                            {
                                isItemOnHardDrive = true;
                                break;
                            }
                        }
                        if (!isItemOnHardDrive)
                            deleteFile(item.ItemName);
                    }
                }
            }
            catch (WebException exc)
            {
                // A WebException at this level is reported and ends the scan; a child handles its
                // own WebException inside its call, so the parent goes on with the next item.
                DoNotifyErrorMessage(exc.Message);
            }
        }

        /// <summary>
        /// Linear search with exact, case-sensitive name comparison; the position of the first
        /// match comes from IndexOf, and -1 means no folder or file of that name.
        /// </summary>
        private int indexOfFTPItem(string itemname)
        {
            foreach (FTPItem item in ListFTPItems)
            {
                if (item.ItemName == itemname)
                    return ListFTPItems.IndexOf(item);
            }
            return -1;
        }

        /// <summary>
        /// This method reads all data from FTP_server and downloads them(data) in this folder.
        /// </summary>
        /// <param name="localDirPath"></param>
        public void downloadDirectory(string localDirPath)
        {
            try
            {
                // Lists Dir, then mirrors it below localDirPath: folders are created locally with
                // a backslash separator and filled by a child instance, files go through
                // downloadFile, and each child's downloaded list is merged.
                ReadDir();
                foreach (FTPItem item in ListFTPItems)
                {
                    if (item.IsDirectory)
                    {
                        string dir = localDirPath + '\\' + item.ItemName;
                        Directory.CreateDirectory(dir);

                        FTP ftp = new FTP(server, username, password, this.dir + '/' + item.ItemName, _isSSLEncryption, _autoDelete);
                        ftp.Credentials = _credentials;
                        ftp.downloadDirectory(dir);
                        listDownloadedItems.AddRange(ftp.ListDownloadedItems);
                    }
                    else
                    {
                        downloadFile(item.ItemName, localDirPath + '\\' + item.ItemName);
                    }

                }//End Foreach
            }
            catch (WebException)
            {
                throw;
            }
        }

        /// <summary>
        /// Indicates, ob die Informationen von directoryDetails ein Ordner sind.
        /// </summary>
        /// <param name="directoryDetails">String für Überprüfung, ob es ein Ordner ist.</param>
        /// <returns></returns>
        public Boolean isDirectory(string directoryDetails)
        {
            // Looks only at the first character of a LIST line for a lowercase 'd'; an empty
            // string has no first character, so the index lookup throws.
            Boolean isDirectory = false;
            if (directoryDetails.ToCharArray()[0] == 'd')
                isDirectory = true;
            else
                isDirectory = false;
            return isDirectory;
        }
        
        /// <summary>
        /// getFileSize
        /// </summary>
        /// <param name="remoteFile"></param>
        /// <returns>files contentLenght bytes</returns>
        public long getFileSize(string remoteFile)
        {
            try
            {
                FtpWebRequest ftpPingRequest = CreateFTPRequest("ftp://" + Server + "/" + Dir + "/" + remoteFile);

                // The server answers SIZE with a byte count, which FtpWebResponse exposes as
                // ContentLength; any error is logged and rethrown.
                ftpPingRequest.Method = "SIZE";
                FtpWebResponse response = (FtpWebResponse)ftpPingRequest.GetResponse();
                long size = response.ContentLength;
                response.Close();
                return size;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                throw;
            }
        }

        /// <summary>
        /// This method returns the size of all files in the directory.
        /// </summary>
        /// <param name="localDirPath"></param>
        /// <returns>size of all files in bytes</returns>
        private long getSumFileSize(string localDirPath)
        {
            // Adds the lengths of all files in the folder and, by recursion, in its subfolders,
            // with no server contact.
            string[] files = Directory.GetFiles(localDirPath, "*.*");
            string[] subDirs = Directory.GetDirectories(localDirPath);

            long sumSize = 0;
            foreach (string fileName in files)
            {
                FileInfo fileInfo = new FileInfo(fileName);
                sumSize += fileInfo.Length;
            }
            foreach (string dir in subDirs)
            {
                sumSize += getSumFileSize(dir);
            }
            return sumSize;
        }

        /// <summary>
        /// This method returns the size of all files in the directory.
        /// </summary>
        /// <param name="files"></param>
        /// <returns>size of all files in bytes</returns>
        public long getSumFileSize(List<string> files)
        {
            // A null or empty list gives 0; each entry is appended to LocalDirPath as in
            // UploadFilesFromList, and a missing file makes FileInfo.Length throw.
            long sum = 0;
            if (files != null && files.Count > 0)
            {
                foreach (string file in files)
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(localDirPath + file);
                    sum += fileInfo.Length;
                }
            }
            return sum;
        }

        /// <summary>
        /// This method returns the size of all files in the directory, which were changed.
        /// </summary>
        /// <returns>size of all files in bytes, which were changed</returns>
        public long getSumFileSizeForChangedFiles()
        {
            // Predicts the bytes uploadDirectoryOnlyChangedFiles would send by applying the same
            // per-file rules to ListFTPItems. For the top folder the caller has to fill that list
            // with ReadDir first; otherwise every local file counts as new.
            string[] files = Directory.GetFiles(localDirPath, "*.*");
            string[] subDirs = Directory.GetDirectories(localDirPath);
            long sumSize = 0;

            try
            {
                foreach (string fileName in files)
                {
                    FileInfo fileInfo = new FileInfo(fileName);
                    string shortFileName = Path.GetFileName(fileName);

                    int index = indexOfFTPItem(shortFileName);
                    if (index > -1)
                    {
                        if (ListFTPItems[index].Size <= setpointValue)
                        {
                            sumSize += fileInfo.Length;
                        }
                        else
                        {
                            if (fileInfo.Length != (long)ListFTPItems[index].Size)
                            {
                                sumSize += fileInfo.Length;
                            }
                        }
                    }
                    else
                    {
                        sumSize += fileInfo.Length;
                    }
                }
                foreach (string dir in subDirs)
                {
                    string directoryName = Path.GetFileName(dir);

                    FTP ftp = new FTP(server, username, password, this.dir + "/" + directoryName, _isSSLEncryption, _autoDelete);
                    ftp.Credentials = _credentials;
                    ftp.LocalDirPath = dir;
                    ftp.SetpointValue = this.SetpointValue;

                    // A child reads the remote folder only if it exists; for a missing folder its
                    // list stays empty and all of its files are counted.
                    if (ftp.directoryExists(""))
                        ftp.ReadDir();

                    sumSize += ftp.getSumFileSizeForChangedFiles();
                }
            }
            catch (WebException)
            {
                throw;
            }
            
            return sumSize;
        }

        /// <summary>
        /// Check ob ein Ordner vorhanden ist.
        /// </summary>
        /// <param name="directory">Kontrollordner</param>
        /// <returns>Existiert; Existiert nicht</returns>
        public Boolean directoryExists(string directory)
        {
            // Any exception while building or sending the LIST gives false, not only a missing
            // folder; with an empty argument the URI ends in '/' and tests Dir itself.
            Boolean exist = true;
            try
            {
                FtpWebRequest ftpPingRequest = CreateFTPRequest("ftp://" + Server + "/" + Dir + "/" + directory);

                ftpPingRequest.Method = "LIST";
                FtpWebResponse response = (FtpWebResponse)ftpPingRequest.GetResponse();
                response.Close();
            }
            catch (Exception)
            {
                exist = false;
            }
            return exist;
        }

        /// <summary>
        /// FileExists
        /// </summary>
        /// <param name="remoteFile"></param>
        /// <returns>fileExists -> true; fileNotexists -> false;</returns>
        public Boolean FileExists(string remoteFile)
        {
            try
            {
                FtpWebRequest ftpSimpleRequest = CreateFTPRequest("ftp://" + Server + "/" + Dir + "/" + remoteFile);

                // RETR is started and the response closed without reading any data; any failure,
                // whatever its cause, gives false.
                ftpSimpleRequest.Method = "RETR";
                FtpWebResponse response = (FtpWebResponse)ftpSimpleRequest.GetResponse();
                response.Close();
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("Datei existiert nicht. FileExists: " + e.Message);
                return false;
            }
        }
    }
}
