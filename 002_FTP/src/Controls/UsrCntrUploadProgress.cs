/*
 * A user control that uploads one local file, or the changed files of a local directory, to an FTP
 * server and shows per-file and total percentages while it runs. StartStopUpload toggles between
 * two states. When idle it puts the bars into marquee and starts a BackgroundWorker whose
 * runUpload checks the connection, builds an FTPAsyncClass and waits for its upload thread. When
 * busy it stops that thread and cancels the worker. Progress and error notifications from the
 * upload are passed through ReportProgress, so the labels and bars change only in
 * worker_ProgressChanged. On completion the bars are filled and, if CloseAfterUpload is set, a
 * timer later raises ButtonCloseClicked.
 */
#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FTP.Logic;
using FTP.Resources;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace FTP.Controls
{
    public partial class UsrCntrUploadProgress : UserControl
    {
        #region Member Variables

        /// <summary>
        /// Runs runUpload off the UI thread, and carries both progress and error reports from the
        /// upload back to worker_ProgressChanged.
        /// </summary>
        private BackgroundWorker worker;

        /// <summary>
        /// Stays null until the first run reaches runUpload, which is why both stop paths check it
        /// before calling StopUploadThread. It then keeps the last run's instance.
        /// </summary>
        private FTPAsyncClass _ftpAsyncClass;

        /// <summary>
        /// Delays the close event after a completed upload. The interval is 2000 ms with the
        /// parameterless constructor and 1500 ms with the other one.
        /// </summary>
        private Timer aTimer;

        /// <summary>
        /// False until the first UploadProgress of a run switches the bars from marquee back to
        /// continuous. It is cleared at completion and on a confirmed close, so the next run resets
        /// the display again.
        /// </summary>
        private bool wasSetToDefault;

        //-----------Properties------------

        private FTPSetting ftpSetting;

        /// <summary>
        /// Either a file or a directory; runUpload picks the upload mode by which of the two exists
        /// on disk.
        /// </summary>
        private string localFilePath;

        private bool showTotalProgress;

        private bool buttonCloseVisible;

        private bool buttonStartStopVisible;

        private bool autoStart;

        private bool closeAfterUpload;

        #endregion

        #region Properties

        public FTPSetting FTPSetting
        {
            get { return ftpSetting; }
            set { ftpSetting = value; }
        }

        public string LocalFilePath
        {
            get { return localFilePath; }
            set { localFilePath = value; }
        }

        /// <summary>
        /// The setter also shows or hides the total label, percentage and bar, while the getter
        /// returns only the stored flag.
        /// </summary>
        public bool ShowTotalProgress
        {
            get { return showTotalProgress; }
            set
            {
                showTotalProgress = value;
                lblPercentTotal.Visible = showTotalProgress;
                lblUploadTotal.Visible = showTotalProgress;
                progressBarTotal.Visible = showTotalProgress;
            }
        }

        public bool ButtonCloseVisible
        {
            get { return buttonCloseVisible; }
            set
            {
                buttonCloseVisible = value;
                btnClose.Visible = buttonCloseVisible;
            }
        }

        public bool ButtonStartStopVisible
        {
            get { return buttonStartStopVisible; }
            set
            {
                buttonStartStopVisible = value;
                btnStartStopp.Visible = buttonStartStopVisible;
            }
        }

        public bool AutoStart
        {
            get { return autoStart; }
            set { autoStart = value; }
        }

        /// <summary>
        /// Read at completion to start the timer and again on each tick. Clearing it before the
        /// tick suppresses the close event.
        /// </summary>
        public bool CloseAfterUpload
        {
            get { return closeAfterUpload; }
            set { closeAfterUpload = value; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised by the close button, by the timer after a completed upload, and straight away by
        /// UploadAndTriggerClose.
        /// </summary>
        public event EventHandler ButtonCloseClicked;

        public event EventHandler ButtonStartStoppClicked;

        #endregion

        #region Constructor

        /// <summary>
        /// Leaves FTPSetting and LocalFilePath null. Both must be set before a run, otherwise the
        /// resulting exception is caught in runUpload and shown as an upload error.
        /// </summary>
        public UsrCntrUploadProgress()
        {
            InitializeComponent();
            wasSetToDefault = false;
            worker = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };

            worker.DoWork += worker_DoWork;
            worker.ProgressChanged += worker_ProgressChanged;
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            aTimer = new Timer();
            aTimer.Interval = 2000;
            aTimer.Tick += timer_Tick;
        }

        /// <summary>
        /// Same wiring as the parameterless constructor, but it takes the settings and path
        /// directly and uses a 1500 ms close delay.
        /// </summary>
        public UsrCntrUploadProgress(FTPSetting ftpset, string filePath)
        {
            InitializeComponent();
            ftpSetting = ftpset;
            localFilePath = filePath;
            wasSetToDefault = false;
            worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += worker_DoWork;
            worker.ProgressChanged += worker_ProgressChanged;
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            aTimer = new Timer();
            aTimer.Interval = 1500;
            aTimer.Tick += timer_Tick;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Runs on the worker thread and blocks until the upload thread has finished, polling every
        /// 300 ms, so the worker stays busy for the whole upload; a pending cancel stops the
        /// upload thread.
        /// </summary>
        private void runUpload()
        {
            try
            {
                string message;
                // When the check fails, CheckConnection fills message with the reason, which the
                // else branch shows in brackets.
                if (ftpSetting.CheckConnection(out message))
                {
                    if (File.Exists(localFilePath))
                    {
                        // A one-entry list holding the file name with a leading backslash, while
                        // the folder goes separately to uploadFilesFromList. For C:\data\a.txt the
                        // list holds \a.txt and the folder passed is C:\data\.
                        var uploadFileList = new List<String>(1)
                        {
                            "\\" + Path.GetFileName(localFilePath)
                        };
                        _ftpAsyncClass = new FTPAsyncClass(ftpSetting.Servername, ftpSetting.Username,
                            ftpSetting.Password,
                            ftpSetting.Directories,
                            ftpSetting.SSLTLSEncryption, uploadFileList, ftpSetting.AutoDelete);
                        // Handlers are attached before the upload is started on the next lines.
                        _ftpAsyncClass.FTP.NotifyUploadProgress += progressUpload;
                        _ftpAsyncClass.FTP.NotifyErrorMessage += ErrorMessage;
                        _ftpAsyncClass.uploadFilesFromList(Path.GetDirectoryName(localFilePath) + "\\",
                            uploadFileList);
                        while (_ftpAsyncClass.UploadThread.IsAlive)
                        {
                            // A stop pressed before this upload thread existed only set the flag.
                            if (worker.CancellationPending)
                                _ftpAsyncClass.StopUploadThread();
                            Thread.Sleep(300);
                        }
                    }
                    else if (Directory.Exists(localFilePath))
                    {
                        _ftpAsyncClass = new FTPAsyncClass(ftpSetting.Servername, ftpSetting.Username,
                            ftpSetting.Password,
                            ftpSetting.Directories,
                            ftpSetting.SSLTLSEncryption, ftpSetting.AutoDelete);
                        _ftpAsyncClass.FTP.NotifyUploadProgress += progressUpload;
                        _ftpAsyncClass.FTP.NotifyErrorMessage += ErrorMessage;
                        _ftpAsyncClass.uploadDirectoryOnlyChangedFiles(localFilePath, ulong.MaxValue);
                        while (_ftpAsyncClass.UploadThread.IsAlive)
                        {
                            // A stop pressed before this upload thread existed only set the flag.
                            if (worker.CancellationPending)
                                _ftpAsyncClass.StopUploadThread();
                            Thread.Sleep(300);
                        }
                    }
                    else
                    {
                        // Neither a file nor a directory exists, so nothing is uploaded and the
                        // worker completes at once, which still drives both bars to 100 %.
                        message = FTPResources.FileFolderDontExists;
                        MessageBox.Show(message, FTPResources.FTPUpload_Error, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(FTPResources.ConnectionTestNegative1 + '\n' + FTPResources.ConnectionTestNegative2 +
                                    "\n[" + message + "]",
                        FTPResources.ConnectionTest, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Every exception ends here, so DoWork itself never fails and
                // worker_RunWorkerCompleted runs the same way after an error.
                MessageBox.Show(ex.Message, FTPResources.FTPUpload_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns both bars to continuous at zero and the labels to their starting text; a
        /// MarqueeAnimationSpeed of 0 halts the file bar's animation.
        /// </summary>
        private void setGUItoDefault()
        {
            progressBarFile.Style = ProgressBarStyle.Continuous;
            progressBarFile.Value = 0;
            progressBarFile.MarqueeAnimationSpeed = 0;
            progressBarTotal.Style = ProgressBarStyle.Continuous;
            progressBarTotal.Value = 0;
            lblUploadFile.Text = FTPResources.LabelUploadFile;
            lblPercentFile.Text = @"0 %";
            lblPercentTotal.Text = @"0 %";
        }

        /// <summary>
        /// Indeterminate bars cover the connection check and upload setup, until the first
        /// UploadProgress arrives and worker_ProgressChanged resets them.
        /// </summary>
        private void setProgressBarsToMarquee()
        {
            progressBarFile.Value = 0;
            progressBarFile.Style = ProgressBarStyle.Marquee;
            progressBarFile.MarqueeAnimationSpeed = 30;
            progressBarFile.Step = 50;
            progressBarTotal.Value = 0;
            progressBarTotal.Style = ProgressBarStyle.Marquee;
            progressBarTotal.MarqueeAnimationSpeed = 30;
            progressBarTotal.Step = 50;
        }

        #endregion

        #region Events

        private void worker_DoWork(object sender, DoWorkEventArgs e) //Background Datei-Upload
        {
            runUpload();
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e) // This method will interact with the UI
        {
            // ErrorProgress objects come through this same channel; UploadProgress updates the
            // display and an error report is shown in a message box, unless the user stopped the
            // run, which aborts the upload thread with an error of its own.
            if (e.UserState is ErrorProgress && !worker.CancellationPending)
            {
                MessageBox.Show(((ErrorProgress) e.UserState).ErrorMassege, FTPResources.FTPUpload_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (e.UserState is UploadProgress)
            {
                if (!wasSetToDefault)
                {
                    setGUItoDefault();
                    wasSetToDefault = true;
                }
                // fileProgress and totalProgress go straight into Value, so they must lie between
                // each bar's Minimum and Maximum, or the setter throws
                // ArgumentOutOfRangeException.
                var curProgress = (UploadProgress) e.UserState;
                progressBarFile.Value = curProgress.fileProgress;
                progressBarTotal.Value = curProgress.totalProgress;
                lblPercentFile.Text = curProgress.fileProgress + @" %";
                lblPercentTotal.Text = curProgress.totalProgress + @" %";
                lblUploadFile.Text = curProgress.filename;
            }
        }

        /// <summary>
        /// Runs after a finished, failed or stopped run alike, because runUpload swallows
        /// exceptions and cancellation is never flagged, so a stopped upload also ends at 100 %.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) //Background Dateiupload beendet
        {
            progressBarFile.Value = progressBarFile.Maximum;
            progressBarTotal.Value = progressBarTotal.Maximum;
            lblUploadFile.Text = FTPResources.LabelUploadFile;
            lblPercentFile.Text = @"100 %";
            lblPercentTotal.Text = @"100 %";
            btnStartStopp.Text = FTPResources.StartUpload;
            wasSetToDefault = false;
            // The close event comes only on the next timer tick, leaving the filled bars shown for
            // one interval.
            if (closeAfterUpload)
                aTimer.Start();
        }

        /// <summary>
        /// Stopping the timer before raising the event makes the close fire once per completion. If
        /// CloseAfterUpload was cleared meanwhile, the timer keeps ticking without effect.
        /// </summary>
        private void timer_Tick(Object sender, EventArgs e)
        {
            if (closeAfterUpload)
            {
                aTimer.Stop();

                if (ButtonCloseClicked != null)
                {
                    ButtonCloseClicked(this, e); // close form
                }
            }
        }

        /// <summary>
        /// The run is toggled first, then the click is forwarded with the button as sender.
        /// </summary>
        private void btnStartStopp_Click(object sender, EventArgs e)
        {
            StartStopUpload();
            if (ButtonStartStoppClicked != null)
            {
                ButtonStartStoppClicked(sender, e);
            }
        }

        public void StartStopUpload()
        {
            // A second press while busy stops the run: StopUploadThread ends a running upload
            // thread, and the flag CancelAsync sets makes the worker's wait loop stop one that
            // starts later.
            if (worker.IsBusy)
            {
                if (_ftpAsyncClass != null)
                    _ftpAsyncClass.StopUploadThread();
                worker.CancelAsync();
                btnStartStopp.Text = FTPResources.StartUpload;
            }
            else
            {
                setProgressBarsToMarquee();
                worker.RunWorkerAsync();
                // Only reached when the worker is idle, so RunWorkerAsync is never called on a
                // busy worker.
                btnStartStopp.Text = FTPResources.StopUpload;
            }
        }

        /// <summary>
        /// Starts the run, or stops a running one, and raises ButtonCloseClicked immediately rather
        /// than after the upload finishes.
        /// </summary>
        public void UploadAndTriggerClose()
        {
            StartStopUpload();
            if (ButtonCloseClicked != null)
            {
                ButtonCloseClicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// While busy, closing needs a Yes. Answering No leaves the run going and raises nothing.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (worker.IsBusy)
            {
                if (
                    MessageBox.Show(FTPResources.UploadStillRunning, FTPResources.Warning, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    if (_ftpAsyncClass != null)
                        _ftpAsyncClass.StopUploadThread();
                    worker.CancelAsync();
                    btnStartStopp.Text = FTPResources.StartUpload;
                    // The worker finishes only after its wait loop notices the stop, so
                    // worker_RunWorkerCompleted can still fill the bars to 100 % after this reset.
                    setGUItoDefault();
                    wasSetToDefault = false;
                    if (ButtonCloseClicked != null) // Ist der EventHandler(CLose Form) angehängt close form
                    {
                        ButtonCloseClicked(sender, e);
                    }
                }
            }
            else
            {
                if (ButtonCloseClicked != null) // Ist der EventHandler(CLose Form) angehängt close form
                {
                    ButtonCloseClicked(sender, e);
                }
            }
        }

        /// <summary>
        /// Called from the upload's notifications. The percentage argument 0 is ignored, since
        /// worker_ProgressChanged reads only UserState.
        /// </summary>
        private void progressUpload(UploadProgress uploadProgress)
        {
            worker.ReportProgress(0, uploadProgress);
        }

        /// <summary>
        /// Errors take the same route as progress, and worker_ProgressChanged tells the two apart
        /// by the UserState type.
        /// </summary>
        private void ErrorMessage(ErrorProgress errorMessage)
        {
            worker.ReportProgress(0, errorMessage);
        }

        #endregion
    }
}
