/*
 * Cleans a temporary export folder, exports the project into it, uploads the result to an FTP
 * server, cleans the folder again and reports how many items were uploaded and deleted. The export
 * and the upload each run on their own thread, and the background task polls them every 300 ms
 * until they end, so the steps run strictly in sequence. Progress, skipped files and errors from
 * the exporter and the FTP layer are all forwarded through ReportProgress with a percentage of 0,
 * so receivers tell them apart by the type of the reported object. stopUpload, called from another
 * thread, sets a flag and aborts the running worker threads.
 */
using System;
using System.IO;

using InformationManagerLogic.Model;
using InformationManagerLogic.Tasks;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading;
using Logging;

namespace InformationManagerLogic.FTP
{
    /// <summary>
    /// Task zum Exportieren eines Projekts und Hochladen der exportierten Dateien auf einen FTP-Server
    /// </summary>
    public class FTPUpload : BaseBackgroundTask
    {
        #region Fields
        /// <summary>
        /// Filled only by the constructors; the FTP settings are read from it once there.
        /// </summary>
        private ProjectData _data;
        private string _exportFolder;
        private FTPAsyncClass _ftpAsyncClass;
        private Exporter _exporter;
        private FTPSettings _ftpSettings;

        /// <summary>
        /// In selected mode, a null or empty list makes the upload step do nothing.
        /// </summary>
        private List<string> _listFiles;

        //Abbruch-Kriterium wenn der Anwender das Hochladen beenden will
        private bool stopWorking = false;

        //Boolean zum Schalten von FullUpload oder  nur ausgewählte Dateien
        private bool _onlyUploadSelectedFiles = false;
        #endregion

        #region Eigenschaften

        /// <summary>
        /// Liste der Dateinamen, die geprüft/hochgeladen/gelöscht werden sollen
        /// Wenn NULL oder Count==0 --> alle Dateien werden überprüft/hochgeladen/gelöscht
        /// </summary>
        public List<string> ListFiles { get { return _listFiles; } set { _listFiles = value; } }

        /// <summary>
        /// true: Es werden nur die ausgewählten Dateien übertragen.
        /// false: Alle Dateien werden überprüft und ggf. übertragen. 
        /// </summary>
        public bool OnlyUploadSelectedFiles { get { return _onlyUploadSelectedFiles; } set { _onlyUploadSelectedFiles = value; } }

        #endregion

        #region Construktor
        /// <summary>
        /// Starten mit allen Dateien 
        /// </summary>
        /// <param name="reportProgress">Fortschritt melden</param>
        /// <param name="supportsCancellation">Abbruch unterstützen</param>
        /// <param name="data">Projekt-Daten</param>
        public FTPUpload(bool reportProgress, bool supportsCancellation, ProjectData data) : base(reportProgress, supportsCancellation)
        {
            _data = data;
            _ftpSettings = _data.FTPSettings;

            // Created here, so the null checks in the upload methods find it already set on every
            // instance built by these constructors.
            _ftpAsyncClass = new FTPAsyncClass(_ftpSettings.Servername, _ftpSettings.Username, _ftpSettings.Password, _ftpSettings.Directories, _ftpSettings.SSLTLSEncryption, _ftpSettings.AutoDelete);
        }

        /// <summary>
        /// Nur ausählte Dateien
        /// OnlyUploadSelectedFiles true;
        /// </summary>
        /// <param name="reportProgress"></param>
        /// <param name="supportsCancellation"></param>
        /// <param name="data"></param>
        /// <param name="listFiles">Liste der zu übertragenden Dateien</param>
        public FTPUpload(bool reportProgress, bool supportsCancellation, ProjectData data, List<string> listFiles) : base(reportProgress, supportsCancellation)
        {
            _data = data;
            _ftpSettings = _data.FTPSettings;
            _listFiles = listFiles;
            // The list constructor always switches to selected mode, and DoWork then calls
            // uploadSelectedFilesToFTPServer.
            _onlyUploadSelectedFiles = true;

            _ftpAsyncClass = new FTPAsyncClass(_ftpSettings.Servername, _ftpSettings.Username, _ftpSettings.Password, _ftpSettings.Directories, _ftpSettings.SSLTLSEncryption, _ftpSettings.AutoDelete);
        }
        #endregion

        #region Methoden
        protected override void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result is not set by the DoWork shown here.
            Target.Done(e.Result, LogicRes.FTPUpload_UploadSuccess);
        }

        protected override void BaseBackgroundTask_DoWork(object sender, DoWorkEventArgs e)
        {
            // All exceptions end here and are reported as an ErrorProgress, so the user is told of
            // a failed run although the completed handler always passes the success text.
            try
            {
                //aufräumen
                deleteProjectInUserDir();
                //Projekt exportieren --> Dateien gibt es im User-Directory
                exportProjectToUserDir();
                //FTP-Upload starten
                if (!_onlyUploadSelectedFiles)
                {
                    // Full mode uploads the whole export folder, passing sizeSetPoint to the FTP
                    // object as its SetpointValue.
                    uploadProjectToFTPServer();
                }
                else
                {
                    // Selected mode uploads only the listed files and sets the FTP setpoint to 0.
                    uploadSelectedFilesToFTPServer();
                }
                //aufräumen
                deleteProjectInUserDir();
                //Report zum Abschluss - kann eine Zeit dauern
                ReportProgress(0, LogicRes.FTPUpload_MessagePart1 + " " + _ftpAsyncClass.FTP.ListUploadedItems.Count.ToString() + " " + LogicRes.FTPUpload_MessagePart2);
                // Both counts come from lists the FTP object clears at the start of each upload,
                // so they cover only this run; if the selected list was empty, nothing was cleared
                // and the counts are left over from an earlier run.
                ReportProgress(0, LogicRes.FTPUpload_MessagePart1 + " " + _ftpAsyncClass.FTP.ListDeletedItems.Count.ToString() + " " + LogicRes.FTPUpload_MessagePart3);
            }
            catch (Exception ex)
            {
                // Failures already reported inside the upload methods are rethrown and reach this
                // handler, so they are reported a second time here.
                ReportProgress(0, new ErrorProgress(LogicRes.FTPUpload_Error + ex.Message));
            }
        }

        /// <summary>
        /// Skipped when stopUpload has already run; the flag is checked only on entry.
        /// </summary>
        private void exportProjectToUserDir()
        {
            if (!stopWorking)
            {
                // The folder name is built as the temp path plus the process name plus "\\export",
                // for example a temp path of "C:\\Temp\\" and process "App" give
                // "C:\\Temp\\App\\export".
                ReportProgress(0, LogicRes.FTPUpload_StartExport);
                //Benutzerverzeichnis ermitteln
                _exportFolder = Path.GetTempPath();
                //Unterverzeichnis nach Prozess-Namen
                _exportFolder = _exportFolder + Process.GetCurrentProcess().ProcessName + "\\export";
                if (!Directory.Exists(_exportFolder))
                {
                    Directory.CreateDirectory(_exportFolder);
                }
                // The new exporter writes into the temp export folder, which the upload step later
                // reads from.
                _exporter = new Exporter(true, true, _data, _exportFolder);
                // Export progress is forwarded through progressReport while this thread waits
                // below.
                _exporter.NotifyOfProgress += new Exporter.delNotifyOfProgress(this.progressReport);
                _exporter.ExportFiles(_data);
                // ExportFiles returns once its thread is started, so this poll blocks until the
                // export is complete or aborted by stopUpload.
                while (_exporter.ExportThread.IsAlive)
                {
                    Thread.Sleep(300);
                }
                // Also reached after an abort, since the loop only waits for the thread to end.
                ReportProgress(0, LogicRes.FTPUpload_ExportFinished);
            }
        }




        private void uploadProjectToFTPServer()
        {
            try
            {
                // If stopUpload ran during the export, this check skips the whole upload.
                if (!stopWorking)
                {
                    //FTP- Upload

                    ReportProgress(0, LogicRes.FTPUpload_StartUpload);
                    if (_ftpAsyncClass == null)
                    {
                        _ftpAsyncClass = new FTPAsyncClass(_ftpSettings.Servername, _ftpSettings.Username, _ftpSettings.Password, _ftpSettings.Directories, _ftpSettings.SSLTLSEncryption, _ftpSettings.AutoDelete);
                    }
                    // Handlers are attached on every call, before the upload thread starts, so no
                    // early notification is missed.
                    _ftpAsyncClass.FTP.NotifyUploadProgress += new FTP.delNotifyUploadProgress(this.progressUpload);
                    _ftpAsyncClass.FTP.NotifyNotUploaded += new FTP.delNotifyNotUploaded(this.notUploaded);
                    _ftpAsyncClass.FTP.NotifyDeleteProgress += new FTP.delNotifyDeleteProgress(this.progressDelete);
                    _ftpAsyncClass.FTP.NotifyErrorMessage += new FTP.delNotifyError(this.ErrorMessage);
                    // The method returns once the upload thread is running; the loop below waits
                    // for it to finish.
                    _ftpAsyncClass.uploadDirectoryOnlyChangedFiles(_exportFolder, _ftpSettings.sizeSetPoint);
                    while (_ftpAsyncClass.UploadThread.IsAlive)
                    {
                        Thread.Sleep(300);
                    }


                    ReportProgress(0, LogicRes.FTPUpload_UploadFinished);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("FTPUpload-class: uploadProjectToFTPServer: " + e.Message);
                ErrorProgress errorMassage = new ErrorProgress(LogicRes.FTPUpload_Error + e.Message);
                ReportProgress(0, errorMassage);
                deleteProjectInUserDir();
                // The rethrow lets DoWork skip the final cleanup and counts, which is why the temp
                // folder is deleted here first.
                throw;
            }
        }

        private void uploadSelectedFilesToFTPServer()
        {
            try
            {
                // An empty or null list leaves the run without an upload and without the finished
                // message.
                if (!stopWorking && _listFiles != null && _listFiles.Count > 0)
                {
                    //FTP- Upload

                    ReportProgress(0, LogicRes.FTPUpload_StartUpload);
                    if (_ftpAsyncClass == null)
                    {
                        // Only reached if the field is null; unlike the full path it passes the
                        // file list to FTPAsyncClass.
                        _ftpAsyncClass = new FTPAsyncClass(_ftpSettings.Servername, _ftpSettings.Username, _ftpSettings.Password, _ftpSettings.Directories, _ftpSettings.SSLTLSEncryption, _listFiles, _ftpSettings.AutoDelete);
                    }
                    _ftpAsyncClass.FTP.NotifyUploadProgress += new FTP.delNotifyUploadProgress(this.progressUpload);
                    _ftpAsyncClass.FTP.NotifyNotUploaded += new FTP.delNotifyNotUploaded(this.notUploaded);
                    _ftpAsyncClass.FTP.NotifyDeleteProgress += new FTP.delNotifyDeleteProgress(this.progressDelete);
                    _ftpAsyncClass.FTP.NotifyErrorMessage += new FTP.delNotifyError(this.ErrorMessage);
                    // The list is handed over again here, since uploadFilesFromList sets it on the
                    // FTP object itself.
                    _ftpAsyncClass.uploadFilesFromList(_exportFolder, _listFiles);
                    while (_ftpAsyncClass.UploadThread.IsAlive)
                    {
                        Thread.Sleep(300);
                    }
                    ReportProgress(0, LogicRes.FTPUpload_UploadFinished);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("FTPUpload-class: uploadSelectedFilesToFTPServer: " + e.Message);
                ErrorProgress errorMassage = new ErrorProgress(LogicRes.FTPUpload_Error + e.Message);
                ReportProgress(0, errorMassage);
                deleteProjectInUserDir();
                // Same pattern as the full upload: report, clean the temp folder, then rethrow to
                // DoWork.
                throw;
            }
        }


        #region Aufräum-Methoden
        private void deleteProjectInUserDir()
        {
            // Reported even when nothing is deleted, because the finished message follows only if
            // the folder exists.
            ReportProgress(0, LogicRes.FTPUpload_DeletingTempFiles);
            try
            {
                // On a new instance _exportFolder is still null on the first call;
                // Directory.Exists returns false for null, so the first cleanup does nothing.
                if (Directory.Exists(_exportFolder))
                {
                    Directory.Delete(_exportFolder, true);
                    ReportProgress(0, LogicRes.FTPUpload_DeletingTempFilesFinished);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("FTP Fehler beim Löschen UserDirectory: " + e.Message);
                ErrorProgress errorMassage = new ErrorProgress(LogicRes.FTPUpload_DeletingTempFilesError);
                ReportProgress(0, errorMassage);
                // A failed delete aborts DoWork from here, including when called from an upload
                // method's handler.
                throw;
            }

        }
        #endregion

        /// <summary>
        /// Exportiere melden
        /// </summary>
        /// <param name="exportProgress"></param>
        private void progressReport(ExportProgress exportProgress)
        {
            ReportProgress(0, exportProgress);
        }

        /// <summary>
        /// Upload melden
        /// </summary>
        /// <param name="uploadProgress"></param>
        private void progressUpload(UploadProgress uploadProgress)
        {
            // The same object is passed on without copying, so a receiver that keeps it should use
            // UploadProgress.Clone.
            ReportProgress(0, uploadProgress);
        }

        /// <summary>
        /// Nicht übertragene Datei melden
        /// </summary>
        /// <param name="notUploaded"></param>
        private void notUploaded(NotUploaded notUploaded)
        {
            // Strips the export folder prefix so the report shows a path relative to the export,
            // for example "C:\\Temp\\App\\export\\a.txt" becomes "\\a.txt"; the caller's object is
            // changed in place.
            notUploaded.filename = notUploaded.filename.Replace(_exportFolder, "");
            ReportProgress(0, notUploaded);
        }

        /// <summary>
        /// Delete melden
        /// </summary>
        /// <param name="deleteProgress"></param>
        private void progressDelete(DeleteProgress deleteProgress)
        {
            ReportProgress(0, deleteProgress);
        }

        /// <summary>
        /// Fehlermeldungen
        /// </summary>
        /// <param name="errorMessage"></param>
        private void ErrorMessage(ErrorProgress errorMessage)
        {
            ReportProgress(0, errorMessage);
        }

        /// <summary>
        /// Abbruchkriterium
        /// - Abbruch Export
        /// - Abbruch Upload-Thread
        /// - Abbruch Delete-Thread
        /// </summary>
        public void stopUpload()
        {
            // Set first, so the steps that check the flag on entry are skipped once the running
            // thread is aborted.
            stopWorking = true;
            if (_exporter != null)
            {
                // Aborting the export thread ends the polling loop in exportProjectToUserDir.
                _exporter.StopExportThread();
            }
            if (_ftpAsyncClass != null)
            {
                // Both threads are aborted and joined, so this call blocks until they have ended.
                _ftpAsyncClass.StopUploadThread();
                _ftpAsyncClass.StopDeleteThread();
            }


        }
        #endregion
    }
}
