/*
 * Runs a project upload as a background task: it exports the project as HTML into a temporary
 * folder, transfers files from there to an FTP server, then deletes the folder again.
 * BaseBackgroundTask_DoWork chooses one of three transfer paths: a synchronization that compares
 * the export against the server, an upload of changed files of the whole folder, or an upload of a
 * given file list. The exporter and the FTP client run their own threads; each step blocks by
 * polling those threads every 300 ms. Progress, upload, delete and error events from both are
 * forwarded unchanged through ReportProgress, and stopUpload stops both threads and the remaining
 * steps.
 */
using System;
using InformationManagerLogic.Export;
using InformationManagerLogic.Model;
using InformationManagerLogic.Tasks;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using FTP.Logic;
using System.Collections.Generic;
using System.Threading;

namespace InformationManagerLogic
{
    public class FTPUpload : BaseBackgroundTask
    {
        private ProjectData _data;
        /// <summary>
        /// Set by exportProjectToUserDir; the upload steps and notUploaded depend on it, so export
        /// must run first.
        /// </summary>
        private string _exportFolder;
        private FTPAsyncClass _ftpAsyncClass;
        private HtmlExporter _exporter;
        private FTPSetting _ftpSettings;
        private List<string> _listFiles;
        /// <summary>
        /// Set only by stopUpload and checked once at the start of the export and upload steps, not
        /// inside their waiting loops.
        /// </summary>
        private bool stopWorking;
        private bool _onlyUploadSelectedFiles;

        public List<string> ListFiles
        {
            get { return _listFiles; }
            set { _listFiles = value; }
        }

        public bool OnlyUploadSelectedFiles
        {
            get { return _onlyUploadSelectedFiles; }
            set { _onlyUploadSelectedFiles = value; }
        }

        /// <summary>
        /// Used for a full upload; the FTP client is built here from the project's FTP settings,
        /// without a file list.
        /// </summary>
        public FTPUpload(bool reportProgress, bool supportsCancellation, ProjectData data)
            : base(reportProgress, supportsCancellation)
        {
            _data = data;
            _ftpSettings = _data.FTPSettings;
            _ftpAsyncClass = new FTPAsyncClass(_ftpSettings.Servername, _ftpSettings.Username, _ftpSettings.Password,
                _ftpSettings.Directories, _ftpSettings.SSLTLSEncryption, _ftpSettings.AutoDelete);
        }

        /// <summary>
        /// Used for a partial upload: it stores the list and sets the flag that makes DoWork send
        /// only those files.
        /// </summary>
        public FTPUpload(bool reportProgress, bool supportsCancellation, ProjectData data, List<string> listFiles)
            : base(reportProgress, supportsCancellation)
        {
            _data = data;
            _ftpSettings = _data.FTPSettings;
            _listFiles = listFiles;
            _onlyUploadSelectedFiles = true;
            _ftpAsyncClass = new FTPAsyncClass(_ftpSettings.Servername, _ftpSettings.Username, 
                _ftpSettings.Password, _ftpSettings.Directories, _ftpSettings.SSLTLSEncryption, _ftpSettings.AutoDelete);
        }


        /// <summary>
        /// Passes the worker result and the success text to the target once DoWork has ended,
        /// including when it ended through the catch below.
        /// </summary>
        protected override void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Target.Done(e.Result, LogicRes.FTPUpload_UploadSuccess);
        }

        #region BackgroundWorker Methode

        /// <summary>
        /// Order matters: the export must exist before any upload, and the temporary folder is
        /// removed after the upload and before the final counts are reported.
        /// </summary>
        protected override void BaseBackgroundTask_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Delete first UserDir
                deleteProjectInUserDir();

                // first Export all to UserDir
                exportProjectToUserDir();

                // The Synchronize setting takes precedence over the selected-files flag, so a list
                // given to the constructor is ignored in this mode.
                if (_ftpSettings.Synchronize)
                {
                    Sync sync = new Sync(_exportFolder, _ftpSettings);
                    List<string> uploadFiles = sync.ListUploadFiles;
                    List<string> deleteFiles = sync.ListDeleteFiles;

                    // When Sync yields no files to upload, nothing is transferred and deleteFiles
                    // is not used either; only the NoSync message is reported.
                    if (uploadFiles != null)
                    {
                        if (uploadFiles.Count > 0)
                        {
                            uploadSelectedFilesToFTPServer(uploadFiles, deleteFiles);
                        }
                        else
                        {
                            ReportProgress(0, LogicRes.NoSync);
                        }
                    }
                    else
                    {
                        ReportProgress(0, LogicRes.NoSync);
                    }
                }
                else if (!_onlyUploadSelectedFiles)
                {
                    // Upload UserDir to Ftpserver
                    uploadProjectToFTPServer();
                }
                else
                {
                    uploadSelectedFilesToFTPServer(_listFiles);
                }

                // Second delete User Dir
                deleteProjectInUserDir();

                // The counts come from the FTP client's lists, so they cover all uploads and
                // deletes made by that client.
                ReportProgress(0, LogicRes.FTPUpload_MessagePart1 + " " + _ftpAsyncClass.FTP.ListUploadedItems.Count.ToString() + " " + LogicRes.FTPUpload_MessagePart2);
                ReportProgress(0, LogicRes.FTPUpload_MessagePart1 + " " + _ftpAsyncClass.FTP.ListDeletedItems.Count.ToString() + " " + LogicRes.FTPUpload_MessagePart3);

            }
            catch (Exception ex)
            {
                // The upload helpers report their own error and then rethrow, so such a failure is
                // reported a second time here.
                ReportProgress(0, new ErrorProgress(LogicRes.FTPUpload_Error + ex.Message));
            }
        }

        private void exportProjectToUserDir()
        {
            if (!stopWorking)
            {
                ReportProgress(0, LogicRes.FTPUpload_StartExport);
                // GetTempPath ends with a separator, so the folder becomes <temp>\<process
                // name>\export.
                _exportFolder = Path.GetTempPath();
                _exportFolder = _exportFolder + Process.GetCurrentProcess().ProcessName + @"\export";
                if (!Directory.Exists(_exportFolder))
                {
                    Directory.CreateDirectory(_exportFolder);
                }
                // Progress events of the exporter are forwarded to this task's ReportProgress
                // through progressReport.
                _exporter = new HtmlExporter(true, true, _data, _exportFolder);
                _exporter.NotifyOfProgress += progressReport;
                _exporter.ExportFiles(_data);
                // ExportFiles returns while its thread still works; this loop blocks the worker
                // until the export is complete.
                while (_exporter.ExportThread.IsAlive)
                {
                    System.Threading.Thread.Sleep(300);
                }

                ReportProgress(0, LogicRes.FTPUpload_ExportFinished);
            }
        }

        /// <summary>
        /// Uploads the whole export folder, passing SizeSetPoint along to the FTP client's
        /// changed-files upload.
        /// </summary>
        private void uploadProjectToFTPServer()
        {
            try
            {
                if (!stopWorking)
                {
                    // Upload 
                    ReportProgress(0, LogicRes.FTPUpload_StartUpload);
                    if (null == _ftpAsyncClass)
                    {
                        _ftpAsyncClass = new FTPAsyncClass(_ftpSettings.Servername, _ftpSettings.Username,
                        _ftpSettings.Password, _ftpSettings.Directories, _ftpSettings.SSLTLSEncryption, _ftpSettings.AutoDelete);
                    }

                    // The handlers are attached on each call; only one of the three upload methods
                    // runs per DoWork.
                    _ftpAsyncClass.FTP.NotifyUploadProgress += new FTP.Logic.FTP.delNotifyUploadProgress(progressUpload);
                    _ftpAsyncClass.FTP.NotifyNotUploaded += new FTP.Logic.FTP.delNotifyNotUploaded(notUploaded);
                    _ftpAsyncClass.FTP.NotifyDeleteProgress += new FTP.Logic.FTP.delNotifyDeleteProgress(progressDelete);
                    _ftpAsyncClass.FTP.NotifyErrorMessage += new FTP.Logic.FTP.delNotifyError(ErrorMessage);

                    _ftpAsyncClass.uploadDirectoryOnlyChangedFiles(_exportFolder, _ftpSettings.SizeSetPoint);
                    // Waits for the client's upload thread, since the call above returns before
                    // the transfer ends.
                    while (_ftpAsyncClass.UploadThread.IsAlive)
                    {
                        System.Threading.Thread.Sleep(300);
                    }

                    ReportProgress(0, LogicRes.FTPUpload_UploadFinished);
                }
            }
            catch (Exception ex)
            {
                // Reports the error, removes the temporary files and rethrows so DoWork skips its
                // remaining steps.
                Console.WriteLine("FTPUpload-class: uploadProjectToFTPServer: " + ex.Message);
                ErrorProgress error = new ErrorProgress(LogicRes.FTPUpload_Error + ex.Message);
                ReportProgress(0, error);
                deleteProjectInUserDir();
                throw;
            }
        }

        /// <summary>
        /// Does nothing when a stop was requested or the list is null or empty.
        /// </summary>
        private void uploadSelectedFilesToFTPServer(List<string> listOfFiles)
        {
            try
            {
                if (!stopWorking && listOfFiles != null && listOfFiles.Count > 0)
                {
                    // Upload 
                    ReportProgress(0, LogicRes.FTPUpload_StartUpload);
                    if (null == _ftpAsyncClass)
                    {
                        _ftpAsyncClass = new FTPAsyncClass(_ftpSettings.Servername, _ftpSettings.Username,
                        _ftpSettings.Password, _ftpSettings.Directories, _ftpSettings.SSLTLSEncryption,
                            listOfFiles, _ftpSettings.AutoDelete);
                    }

                    _ftpAsyncClass.FTP.NotifyUploadProgress += new FTP.Logic.FTP.delNotifyUploadProgress(progressUpload);
                    _ftpAsyncClass.FTP.NotifyNotUploaded += new FTP.Logic.FTP.delNotifyNotUploaded(notUploaded);
                    _ftpAsyncClass.FTP.NotifyDeleteProgress += new FTP.Logic.FTP.delNotifyDeleteProgress(progressDelete);
                    _ftpAsyncClass.FTP.NotifyErrorMessage += new FTP.Logic.FTP.delNotifyError(ErrorMessage);

                    _ftpAsyncClass.uploadFilesFromList(_exportFolder, listOfFiles);
                    while (_ftpAsyncClass.UploadThread.IsAlive)
                    {
                        Thread.Sleep(300);
                    }

                    ReportProgress(0, LogicRes.FTPUpload_UploadFinished);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("FTPUpload-class: uploadSelectedFilesToFTPServer: " + ex.Message);
                ErrorProgress error = new ErrorProgress(LogicRes.FTPUpload_Error + ex.Message);
                ReportProgress(0, error);
                deleteProjectInUserDir();
                throw;
            }

        }

        /// <summary>
        /// Same as the single-list variant, but also passes the files to delete, as returned by
        /// Sync.
        /// </summary>
        private void uploadSelectedFilesToFTPServer(List<string> listOfFiles, List<string> listOfDelFiles)
        {
            try
            {
                if (!stopWorking && listOfFiles != null && listOfFiles.Count > 0)
                {
                    // Upload 
                    ReportProgress(0, LogicRes.FTPUpload_StartUpload);
                    if (null == _ftpAsyncClass)
                    {
                        _ftpAsyncClass = new FTPAsyncClass(_ftpSettings.Servername, _ftpSettings.Username,
                        _ftpSettings.Password, _ftpSettings.Directories, _ftpSettings.SSLTLSEncryption,
                            listOfFiles, listOfDelFiles, _ftpSettings.AutoDelete);
                    }

                    _ftpAsyncClass.FTP.NotifyUploadProgress += new FTP.Logic.FTP.delNotifyUploadProgress(progressUpload);
                    _ftpAsyncClass.FTP.NotifyNotUploaded += new FTP.Logic.FTP.delNotifyNotUploaded(notUploaded);
                    _ftpAsyncClass.FTP.NotifyDeleteProgress += new FTP.Logic.FTP.delNotifyDeleteProgress(progressDelete);
                    _ftpAsyncClass.FTP.NotifyErrorMessage += new FTP.Logic.FTP.delNotifyError(ErrorMessage);

                    _ftpAsyncClass.uploadFilesFromList(_exportFolder, listOfFiles, listOfDelFiles);
                    while (_ftpAsyncClass.UploadThread.IsAlive)
                    {
                        Thread.Sleep(300);
                    }

                    ReportProgress(0, LogicRes.FTPUpload_UploadFinished);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("FTPUpload-class: uploadSelectedFilesToFTPServer: " + ex.Message);
                ErrorProgress error = new ErrorProgress(LogicRes.FTPUpload_Error + ex.Message);
                ReportProgress(0, error);
                deleteProjectInUserDir();
                throw;
            }

        }

        /// <summary>
        /// Deletes the temporary export folder with all its content; a failure is reported and
        /// rethrown to the caller.
        /// </summary>
        public void deleteProjectInUserDir()
        {
            ReportProgress(0, LogicRes.FTPUpload_DeletingTempFiles);
            try
            {
                if (Directory.Exists(_exportFolder))
                {
                    Directory.Delete(_exportFolder, true);
                    ReportProgress(0, LogicRes.FTPUpload_DeletingTempFilesFinished);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("FTP Fehler beim Löschen UserDirectory: " + ex.Message);
                ErrorProgress error = new ErrorProgress(LogicRes.FTPUpload_DeletingTempFilesError);
                ReportProgress(0, error);
                throw;
            }
        }

        #endregion

        #region Delegates Variante

        /// <summary>
        /// These handlers forward events from the exporter and the FTP client to ReportProgress
        /// unchanged, with progress value 0.
        /// </summary>
        private void progressReport(ExportProgress exportProgress)
        {
            ReportProgress(0, exportProgress);
        }

        private void progressUpload(UploadProgress uploadProgress)
        {
            ReportProgress(0, uploadProgress);
        }

        private void progressDelete(DeleteProgress deleteProgress)
        {
            ReportProgress(0, deleteProgress);
        }

        private void ErrorMessage(ErrorProgress errorMessage)
        {
            ReportProgress(0, errorMessage);
        }

        /// <summary>
        /// Strips the export folder prefix, so a file such as &lt;export&gt;\page.html is reported
        /// as \page.html relative to the upload root.
        /// </summary>
        private void notUploaded(NotUploaded notUploaded)
        {
            // replace filename
            notUploaded.filename = notUploaded.filename.Replace(_exportFolder, "");
            ReportProgress(0, notUploaded);
        }

        #endregion

        /// <summary>
        /// Sets the flag first, so steps that have not started yet are skipped, then stops the
        /// running export, upload and delete threads; the waiting loops end once those threads
        /// finish.
        /// </summary>
        public void stopUpload()
        {
            stopWorking = true;
            if (_exporter != null)
            {
                _exporter.StopExportThread();
            }
            if (null != _ftpAsyncClass)
            {
                _ftpAsyncClass.StopUploadThread();
                _ftpAsyncClass.StopDeleteThread();
            }

        }
    }
}
