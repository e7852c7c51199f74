using System;
using System.Collections.Generic;
using System.Threading;

namespace InformationManagerLogic.FTP
{
    /// <summary>
    /// Dient zum Erstellen eines separaten Threads zum Hochladen von Dateien
    ///
    ///Der Upload wird hierbei in einem seperaten Thread ausgelagert
    /// Das Verzeichnis wird nicht immer 1:1 hochgeladen.
    /// Veränderte Dateien werden auch vorher von der Ziel-Zeite heruntergeladen
    /// Md5 Hash wird verglichen!!
    /// Abgang: Es kommt diykal Zeiten zu hohe Last auf den Zielrechner zu
    ///         FTP-Server kommt irgenwann nicht mehr nach....
    /// Einzelne Datei von der FTP-Server benötigt mehr Zeit
    ///         Alle Dateien überprüfen, abgleichen..Zeitaufwand
    /// </summary>
    class FTPAsyncClass
    {
        #region private Felder
        FTP _ftp;
        List<string> _listFiles;
        bool _onlyUploadSelectedFiles = false;
        private Thread uploadThread;
        private Thread deleteThread;
        #endregion

        #region Eigenschaften

        /// <summary>
        /// Liste der Files, die hochgeladeen werden sollen.
        /// Ist keine Liste gesetzt, wird alle Dateien hochgeladen
        /// </summary>
        public List<string> ListFiles { get { return _listFiles; } set { _listFiles = value; } }

        /// <summary>
        /// Standardmässig false.
        /// Soll nur eine selektierte Liste von Dateien hochgeladen werden, true setzen.
        /// </summary>
        public bool OnlyUploadSelectedFiles { get { return _onlyUploadSelectedFiles; } set { _onlyUploadSelectedFiles = value; } }

        /// <summary>
        /// FTP Class
        /// </summary>
        public FTP FTP { get { return _ftp; } set { _ftp = value; } }

        /// <summary>
        /// Schreibgeschützter Thread für den Upload
        /// </summary>
        public Thread UploadThread { get { return uploadThread; } }
        /// <summary>
        /// Schreibgeschützter Thread für den Delete Vorgang
        /// </summary>
        public Thread DeleteThread { get { return deleteThread; } }

        #endregion

        #region Construktor

        /// <summary>
        /// Starten mit allen Dateien 
        /// </summary>
        /// <param name="server">FTP Server mit Protokoll ftp://</param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="dir"></param>
        /// <param name="isSSLEncrypt"></param>
        public FTPAsyncClass(string server, string username, string password, string dir, Boolean isSSLEncrypt, bool autoDelete)
        {
            _ftp = new FTP(server, username, password, dir, isSSLEncrypt, autoDelete);
        }

        /// <summary>
        /// Nur ausählte Dateien
        ///  OnlyUploadSelectedFiles true;
        /// </summary>
        /// <param name="server">FTP Server mit Protokoll ftp://</param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="dir">FTP Ziel Verzeichnis</param>
        /// <param name="isSSLEncrypt"></param>
        /// <param name="listFiles">Liste der zu übertragenden Dateien</param>
        public FTPAsyncClass(string server, string username, string password, string dir, Boolean isSSLEncrypt, List<string> listFiles, bool autoDelete)
        {
            _ftp = new FTP(server, username, password, dir, isSSLEncrypt, autoDelete);
            _listFiles = listFiles;
            _onlyUploadSelectedFiles = true;
        }

        #endregion

        #region Veröffentlichte Methoden

        /// <summary>
        /// Verzeichnis hochladen dabei nur Dateien hochladen,
        /// 1	 der Erstellungsdatum ist älter
        /// 2    oder die Hash-Werten stimmen nicht überein
        /// -> Hash-Werte Abgleiche sehr Rechenaufwändig
        /// -> Einzelne Datei zu lange
        /// 3. Dateien werden übertragen bis die akkumulierte Dateigröße einen bestimmten Wert erreicht oder überschritten hat
        /// </summary>
        /// <param name="localDirPath">Dateipfad der hochzuladenden Dateien</param>
        public void uploadDirectoryOnlyChangedFiles(string localDirPath, ulong setpointValue)
        {
            // The deleted and uploaded lists are cleared first because the caller reads their
            // counts after the thread ends to report the result.
            try
            {
                _ftp.ListDeletedItems.Clear();
                _ftp.ListUploadedItems.Clear();
                _ftp.LocalDirPath = localDirPath;
                //Setpoint für Größen-Kontrolle-Upload Anzahl
                _ftp.SetpointValue = setpointValue;
                // Fixed at 95 for every upload started here; the same value is set for list
                // uploads.
                _ftp.ProgressIntervall = 95;
                // The remote directory is read before the thread starts, so a failure here is
                // thrown on the caller's thread, not lost inside the worker.
                _ftp.ReadDir();
                // The shared progress counters are reset before each run so totals from a previous
                // upload do not carry over.
                FTPGlobalVar.FilesTotalProgress = 0;
                FTPGlobalVar.UploadDone = 0;
                // The thread runs the FTP instance's own method, so it shares that instance's
                // lists and settings with this object.
                uploadThread = new Thread(_ftp.uploadDirectoryOnlyChangedFiles);
                uploadThread.Start();
                while (!uploadThread.IsAlive && uploadThread.ThreadState == ThreadState.Unstarted) ;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Thread uploadDirectoryOnlyChangedFiles: " + exception.Message);
                StopUploadThread();
                throw;
            }
        }

        /// <summary>
        /// Übertragen der selektierten Dateien
        /// </summary>
        /// <param name="localDirPath"></param>
        /// <param name="listFiles"></param>
        public void uploadFilesFromList(string localDirPath, List<string> listFiles)
        {
            try
            {
                _listFiles = listFiles;
                // With a null or empty list nothing is started and UploadThread keeps its previous
                // value, which may be null if no upload ran before.
                if (_listFiles != null && _listFiles.Count > 0)
                {
                    _ftp.ListDeletedItems.Clear();
                    _ftp.ListUploadedItems.Clear();
                    _ftp.LocalDirPath = localDirPath;
                    // A setpoint of 0 is passed here, unlike the changed-files upload, which takes
                    // the setpoint from the caller.
                    _ftp.SetpointValue = 0;
                    _ftp.ProgressIntervall = 95;
                    _ftp.ReadDir();
                    // The list is handed to the FTP instance after ReadDir, so the worker sees the
                    // list given to this call.
                    _ftp.ListFiles = _listFiles;
                    FTPGlobalVar.FilesTotalProgress = 0;
                    FTPGlobalVar.UploadDone = 0;
                    uploadThread = new Thread(_ftp.UploadFilesFromList);
                    uploadThread.Start();
                    while (!uploadThread.IsAlive && uploadThread.ThreadState == ThreadState.Unstarted) ;
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine("Thread uploadFilesFromList: " + exception.Message);
                StopUploadThread();
                throw;
            }
        }

        /// <summary>
        ///  löscht alle Dateien des FTP-Verzeichnisses, die nicht im localDirPath vorhanden sind
        /// Dazu wird localDirPath zu allen Dateien des ftp-Verzeichnisses hinzugefügt.
        /// und geprüft ob sie exisitert.
        /// Falls nicht wird sie gelöscht
        /// </summary>
        /// <param name="localDirPath"></param>
        public void deleteFilesThatLocallyDontExist(string localDirPath)
        {
            try
            {
                // Unlike the upload methods, the lists and progress counters are not reset before
                // the delete thread starts.
                _ftp.LocalDirPath = localDirPath;
                deleteThread = new Thread(_ftp.deleteFilesThatLocallyDontExist);
                deleteThread.Start();
                while (!deleteThread.IsAlive && deleteThread.ThreadState == ThreadState.Unstarted) ;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Thread deleteFilesThatLocallyDontExist: " + exception.Message);
                StopDeleteThread();
                throw;
            }
        }

        /// <summary>
        /// Upload Thread sauber beenden
        /// wird benötigt um einen FTP-Vorang abzubrechen
        /// </summary>
        public void StopUploadThread()
        {
            // A null check is needed because the thread exists only after an upload has been
            // started.
            if (uploadThread != null)
            {
                // Join after Abort blocks the caller until the thread has really ended, so the
                // shared FTP state is not touched by both threads afterwards.
                uploadThread.Abort();
                uploadThread.Join();
            }
        }

        /// <summary>
        /// Delete Thread sauber beenden
        /// </summary>
        public void StopDeleteThread()
        {
            if (deleteThread != null)
            {
                deleteThread.Abort();
                deleteThread.Join();
            }
        }

        #endregion
    }
}
