/*
 * Runs FTP transfers on background threads over one FTP instance that it creates and owns. Each
 * upload method clears that instance's result lists, sets its local path, setpoint and progress
 * interval, and calls ReadDir on the calling thread. It then resets the shared counters in
 * FTPGlobalVar and starts the matching FTP method on a new thread. It busy-waits until that thread
 * has left the Unstarted state before returning. On an exception it logs to the console, aborts
 * and joins the thread, and rethrows.
 */
using System.Collections.Generic;
using System.Threading;

namespace FTP.Logic
{
    public class FTPAsyncClass
    {
        private FTP _ftp;
        private List<string> _listFiles;
        private List<string> _delFiles;

        /// <summary>
        /// Set to true by both list-taking constructors; here it is only stored and exposed.
        /// </summary>
        private bool _onlyUploadSelectedFiles;
        private Thread uploadThread;
        private Thread deleteThread;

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

        public FTP FTP
        {
            get { return _ftp; }
            set { _ftp = value; }
        }

        public Thread UploadThread
        {
            get { return uploadThread; }
        }

        public Thread DeleteThread
        {
            get { return deleteThread; }
        }

        /// <summary>
        /// Creates the FTP instance that every method of this object configures and runs; no file
        /// list is set, so OnlyUploadSelectedFiles stays false.
        /// </summary>
        public FTPAsyncClass(string server, string username, string password, string dir, bool isSSLEncrypt, bool autoDelete)
        {
            _ftp = new FTP(server, username, password, dir, isSSLEncrypt, autoDelete);
        }

        public FTPAsyncClass(string server, string username, string password, string dir, bool isSSLEncrypt, List<string> listFiles, bool autoDelete)
        {
            _ftp = new FTP(server, username, password, dir, isSSLEncrypt, autoDelete);
            _listFiles = listFiles;
            _onlyUploadSelectedFiles = true;
        }

        public FTPAsyncClass(string server, string username, string password, string dir, bool isSSLEncrypt, List<string> listFiles, List<string> delFiles, bool autoDelete)
        {
            _ftp = new FTP(server, username, password, dir, isSSLEncrypt, autoDelete);
            _listFiles = listFiles;
            _delFiles = delFiles;
            _onlyUploadSelectedFiles = true;
        }

        public void uploadDirectoryOnlyChangedFiles(string localDirPath, ulong setpointValue)
        {
            try
            {
                // Clearing both result lists first means they hold only this run's items; these
                // settings must be in place before the thread starts, because the started method
                // runs on this same FTP instance.
                _ftp.ListDeletedItems.Clear();
                _ftp.ListUploadedItems.Clear();
                _ftp.LocalDirPath = localDirPath;
                _ftp.SetpointValue = setpointValue;
               _ftp.ProgressIntervall = 95;

                // ReadDir runs on the calling thread, so its exceptions reach the catch below
                // before any new thread exists.
                _ftp.ReadDir();


                // Resets the shared progress values so they start from zero for this run rather
                // than carrying totals from an earlier one.
                FTPGlobalVar.FilesTotalProgress = 0;
                FTPGlobalVar.UploadDone = 0;

                uploadThread = new Thread(_ftp.uploadDirectoryOnlyChangedFiles);
                uploadThread.Start();
                // Waits until the new thread has started, so UploadThread is running or already done
                // when this returns.
                do
                {
                } while (uploadThread.ThreadState == ThreadState.Unstarted) ;
            }
            catch (System.Exception e)
            {
                // If the failure came before uploadThread was reassigned, StopUploadThread acts on
                // the thread from an earlier run, or does nothing if there is none; the exception
                // is then rethrown to the caller.
                System.Console.WriteLine("Thread uploadDirectoryOnlyChangedFiles: " + e.Message);
                StopUploadThread();
                throw;
            }
        }

        public void uploadFilesFromList(string localDirPath, List<string> listFiles)
        {

            try
            {
                _listFiles = listFiles;

                // With a null or empty list nothing is configured and no thread starts, so
                // UploadThread keeps its earlier value.
                if (_listFiles != null && _listFiles.Count>0)
                {
                    _ftp.ListDeletedItems.Clear();
                    _ftp.ListUploadedItems.Clear();
                    _ftp.LocalDirPath = localDirPath;
                    _ftp.SetpointValue = 0;
                    _ftp.ProgressIntervall = 95;

                    _ftp.ReadDir();
                    // Assigned after ReadDir, so the list is already in place when
                    // UploadFilesFromList starts on the new thread.
                    _ftp.ListFiles = _listFiles;

                    FTPGlobalVar.FilesTotalProgress = 0;
                    FTPGlobalVar.UploadDone = 0;

                    uploadThread = new Thread(_ftp.UploadFilesFromList);
                    uploadThread.Start();


                    do
                    {
                    } while (uploadThread.ThreadState == ThreadState.Unstarted);
                }

            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("Thread uploadFilesFromList: " + e.Message);
                StopUploadThread();
                throw;
            }
        }

        /// <summary>
        /// Works like the two-argument overload but also hands listDelFiles to the FTP object; a
        /// null delete list is still passed on, yet nothing runs at all if listFiles is null or
        /// empty.
        /// </summary>
        public void uploadFilesFromList(string localDirPath, List<string> listFiles, List<string> listDelFiles)
        {

            try
            {
                _listFiles = listFiles;
                _delFiles = listDelFiles;

                if (_listFiles != null && _listFiles.Count > 0)
                {
                    _ftp.ListDeletedItems.Clear();
                    _ftp.ListUploadedItems.Clear();
                    _ftp.LocalDirPath = localDirPath;
                    _ftp.SetpointValue = 0;
                    _ftp.ProgressIntervall = 95;

                    _ftp.ReadDir();
                    _ftp.ListFiles = _listFiles;
                    _ftp.ListDelFiles = _delFiles;

                    FTPGlobalVar.FilesTotalProgress = 0;
                    FTPGlobalVar.UploadDone = 0;

                    uploadThread = new Thread(_ftp.UploadFilesFromList);
                    uploadThread.Start();


                    do
                    {
                    } while (uploadThread.ThreadState == ThreadState.Unstarted);
                }

            }
            catch (System.Exception e)
            {
               System.Console.WriteLine("Thread uploadFilesFromList: " + e.Message);
                StopUploadThread();
                throw;
            }
        }

        /// <summary>
        /// Only sets the local path; result lists, progress values and ReadDir are left untouched.
        /// The delete thread uses the same FTP instance as any upload thread.
        /// </summary>
        public void deleteFilesThatLocallyDontExist(string localDirPath)
        {
            try
            {
                _ftp.LocalDirPath = localDirPath;

                deleteThread = new Thread(_ftp.deleteFilesThatLocallyDontExist);
                deleteThread.Start();
                do
                {
                } while (deleteThread.ThreadState == ThreadState.Unstarted) ;
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("Thread deleteFilesThatLocallyDontExist: " + e.Message);
                StopDeleteThread();
                throw;
            }
        }

        /// <summary>
        /// Abort asks the thread to stop, and Join blocks until it has ended, so the thread is
        /// finished when this returns; if no upload was ever started, this does nothing.
        /// </summary>
        public void StopUploadThread()
        {
            if (uploadThread != null)
            {
                uploadThread.Abort();
                uploadThread.Join();
            }
        }

        /// <summary>
        /// Same pattern as StopUploadThread, applied to the delete thread.
        /// </summary>
        public void StopDeleteThread()
        {
            if (deleteThread != null)
            {
                deleteThread.Abort();
                deleteThread.Join();
            }
        }
    }  
}
