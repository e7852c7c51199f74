/*
 * Runs an FTP upload of the project in a background task and shows its progress in a dialog with
 * two progress bars and a colored protocol log. runUpload either starts a new FTPUpload (after
 * saving the project and checking the FTP settings) or cancels the one in progress, so one button
 * does both. The task reports back through the ITaskReportTarget methods Progress and Done, which
 * share the isUploading and isError flags with runUpload to decide the button text and whether the
 * run counts as finished or cancelled. Closing the dialog stops any upload and deletes the
 * temporary export folder.
 */
using FTP.Logic;
using InformationManagerLogic;
using InformationManagerLogic.Export;
using InformationManagerLogic.Tasks;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace InformationManagerWin.Dialogs
{
    public partial class FTPDialog : Form, ITaskReportTarget
    {
        ProjectLogic _logic;

        /// <summary>
        /// BackgroundTask für den FTPUpload
        /// </summary>
        BaseBackgroundTask _bgwFTPUpload;

        /// <summary>
        /// Starts empty; runUpload(true) passes whatever list was last assigned through ListFiles.
        /// </summary>
        List<string> _listFiles = new List<string>(20);

        /// <summary>
        /// The files runUpload(true) uploads: paths in the export folder with a leading separator.
        /// </summary>
        public List<string> ListFiles
        {
            set { _listFiles = value; }
        }

        /// <summary>
        /// Same object as _bgwFTPUpload, kept under its concrete type so stopUpload and
        /// deleteProjectInUserDir can be called on it.
        /// </summary>
        FTPUpload _ftpupload;

        /// <summary>
        /// True from a successful start until Done or a cancel; decides whether the upload button
        /// starts or cancels.
        /// </summary>
        bool isUploading = false;

        /// <summary>
        /// Read by Done to choose between the finished and the cancelled message; set by a cancel
        /// or by an ErrorProgress report.
        /// </summary>
        bool isError = false;

        /// <summary>
        /// Holds the last upload report per worker ThreadID, so Progress logs a line only when a
        /// thread moves to a new file or text.
        /// </summary>
        List<UploadProgress> listUploadProgresses = new List<UploadProgress>(100);

        /// <summary>
        /// Full dialog height taken on first show, before the report panel can shrink the form;
        /// chkShowReport_Click restores it or halves it.
        /// </summary>
        int _maxHeight;

        public FTPDialog()
        {
            InitializeComponent();
        }

        public FTPDialog(ProjectLogic logic)
        {
            InitializeComponent();

            _logic = logic;
        }

        private void FTPDialog_Shown(object sender, EventArgs e)
        {
            // Must run before chkShowReport_Click below, which may halve the height; otherwise the
            // halved height would be stored as the full one.
            _maxHeight = Height;

            this.chkOpenWebsite.Checked = AppSettings.OpenSiteAfterUpload;
            this.chkShowReport.Checked = AppSettings.FtpDetails;
            // Event wird nicht ausgelöst, auch wenn Eigenschaft auf true gesetzt wird.
            chkShowReport_Click(this, null);

            // The saved setting is applied first; a valid project URL lets the project's own
            // OpenWebsite flag only turn the box on, while an invalid URL forces it off and
            // disables it.
            if (GlobalFunctions.IsUrlValid(_logic.ProjectData.GeneralSettings.UrlProject))
            {
                chkOpenWebsite.Enabled = true;

                if (_logic.ProjectData.FTPSettings.OpenWebsite)
                {
                    chkOpenWebsite.Checked = true;
                }
            }
            else
            {
                chkOpenWebsite.Checked = false;
                chkOpenWebsite.Enabled = false;
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // Clears the per-thread history so the first report of each thread in the new run is
            // logged again.
            this.listUploadProgresses.Clear();

            this.runUpload(false);
        }

        /// <summary>
        /// startet den Upload
        /// </summary>
        /// <param name="onlySelectedFiles">Ausgewählte Dateien oder Alle Dateien hochladen</param>
        public void runUpload(bool onlySelectedFiles)
        {
            // Upload starten
            if (this.isUploading == false)
            {
                // A cancelled run whose worker has not yet ended blocks a new one, as its Done
                // would reset this run.
                if ((this._bgwFTPUpload == null || !this._bgwFTPUpload.IsBusy) && isFTPSettingsOK())
                {
                    // Settings OK
                    this.isUploading = true;
                    // Starting clean means a later Done reports success unless an ErrorProgress or
                    // a cancel sets this again.
                    this.isError = false;

                    this.btnUpload.Text = AppResources.FTPDialog_Cancel;
                    this.btnClose.Enabled = false;

                    this.TextBoxProtocol.Text = "";
                    this.progressBarTotal.Value = 0;
                    this.lblPercentTotal.Text = "0%";
                    this.progressBarFile.Value = 0;
                    this.lblPercentFile.Text = "0%";

                    // save project
                    this._logic.SaveProject();

                    if (onlySelectedFiles == true)
                    {
                        this._ftpupload = new FTPUpload(true, true, this._logic.ProjectData, this._listFiles);
                    }
                    else
                    {
                        this._ftpupload = new FTPUpload(true, true, this._logic.ProjectData);
                    }

                    // Done and Progress reach this dialog because it is set as the task's Target
                    // before the worker starts.
                    this._bgwFTPUpload = this._ftpupload;
                    this._bgwFTPUpload.Target = this;
                    this._bgwFTPUpload.RunWorkerAsync();
                }
            }
            // Upload Cancel
            else
            {
                if (this._ftpupload != null)
                {
                    // isError is set so that Done, if the worker still reports its end, shows the
                    // cancelled message instead of success.
                    this.isUploading = false;
                    this.isError = true;
                    this._ftpupload.stopUpload();
                    this._ftpupload.deleteProjectInUserDir();
                    this._bgwFTPUpload.CancelAsync();

                    this.AddFormatedText(AppResources.FTPDialog_UploadCancelled +  "\n", Color.Red, FontStyle.Bold);

                    this.setGUItoDefault();
                }
            }
        }

        /// <summary>
        /// Puts the buttons, bars and labels back to the idle state after a cancel or an error;
        /// Done uses its own subset of these steps.
        /// </summary>
        private void setGUItoDefault()
        {
            this.btnUpload.Text = AppResources.FTPDialog_UploadProject;
            this.btnClose.Enabled = true;
            this.progressBarFile.Value = 0;
            this.progressBarTotal.Value = 0;
            this.lblUploadFile.Text = AppResources.FTPDialog_UploadFile;
            this.lblPercentFile.Text = "0 %";
            this.lblPercentTotal.Text = "0 %";
        }

        /// <summary>
        /// Collects one message per missing server name, user name or password, treating null and
        /// empty alike. For example, with an empty server name and a null password, the log gets
        /// two lines plus the closing settings message, shown in red bold with the report panel
        /// forced open.
        /// </summary>
        private bool isFTPSettingsOK()
        {
            // Check FTP Settings
            bool isSettingsOK = true;
            string protocol = "";
            FTPSetting settings = this._logic.ProjectData.FTPSettings;
            if (settings.Servername == null)
            {
                isSettingsOK = false;
                protocol += AppResources.FTPDialog_NoServerName + "\n";
            }
            else if (settings.Servername == "")
            {
                protocol += AppResources.FTPDialog_NoServerName + "\n";
                isSettingsOK = false;
            }

            if (settings.Username == null)
            {
                isSettingsOK = false;
                protocol += AppResources.FTPDialog_NoUserName + "\n";
            }
            else if (settings.Username == "")
            {
                protocol += AppResources.FTPDialog_NoUserName + "\n";
                isSettingsOK = false;
            }

            if (settings.Password == null)
            {
                isSettingsOK = false;
                protocol += AppResources.FTPDialog_NoPassword + "\n";
            }
            else if (settings.Password == "")
            {
                protocol += AppResources.FTPDialog_NoPassword + "\n";
                isSettingsOK = false;
            }

            if (isSettingsOK == false)
            {
                protocol += AppResources.FTPDialog_SettingsFirstMessage;

                this.AddFormatedText(protocol, Color.Red, FontStyle.Bold);
                this.chkShowReport.Checked = true;
                this.chkShowReport_Click(this, null);
            }

            return isSettingsOK;
        }


        #region Interface TaskReportTarget

        /// <summary>
        /// Clears isUploading so the button starts a new run again; the browser opens only when the
        /// run had no error, the project's OpenWebsite flag is set and the project URL passes
        /// IsUrlValid.
        /// </summary>
        public void Done(object resultObj, string message)
        {
            this.isUploading = false;
            this.btnClose.Enabled = true;
            this.btnUpload.Text = AppResources.FTPDialog_UploadProject;

            if (!this.isError)
            {
                this.lblUploadFile.Text = AppResources.FTPDialog_FTPUploadDone;
                this.AddFormatedText(AppResources.FTPDialog_FTPUploadDone + "\n", Color.Green, FontStyle.Bold);

                this.progressBarTotal.Value = 100;
                this.lblPercentTotal.Text = "100%";

                if (this._logic.ProjectData.FTPSettings.OpenWebsite)
                {
                    if (GlobalFunctions.IsUrlValid(this._logic.ProjectData.GeneralSettings.UrlProject))
                    {
                        Process.Start(this._logic.ProjectData.GeneralSettings.UrlProject);
                    }
                }
            }
            else
            {
                this.lblUploadFile.Text = AppResources.FTPDialog_FTPUploadCancelled;
                this.AddFormatedText(AppResources.FTPDialog_FTPUploadCancelled + "\n", Color.Red, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Dispatches on the report type: upload and delete reports drive both bars, export reports
        /// drive only the file bar, errors mark the run failed and open the report, and any other
        /// object is logged and shown as text.
        /// </summary>
        public void Progress(int progress, object message)
        {
            if (message is UploadProgress)
            {
                UploadProgress uprgrs = (UploadProgress)message;
                // The clone is what gets stored and compared in listUploadProgresses, not the
                // object passed in.
                UploadProgress uplpgr = uprgrs.Clone();

                this.lblUploadFile.Text = uplpgr.filename;
                this.lblPercentFile.Text = uplpgr.FileProgress.ToString() + "%";
                this.lblPercentTotal.Text = uplpgr.TotalProgress.ToString() + "%";

                // Prüfen, ob die Datei bereits uppgeloaded wurde
                UploadProgress pgr = this.listUploadProgresses.Find(e => e.ThreadID == uplpgr.ThreadID);
                if (pgr == null)
                {
                    this.AddFormatedText(uplpgr.text + uplpgr.filename + "\n", Color.Black, FontStyle.Regular);
                    this.listUploadProgresses.Add(uplpgr);
                }
                else
                {
                    // A thread already seen is logged again only when its file name or text
                    // changed, and its stored entry is replaced; repeated percentage updates for
                    // the same file add no log lines.
                    if (pgr.filename != uplpgr.filename || pgr.text != uplpgr.text)
                    {
                        this.AddFormatedText(uplpgr.text + uplpgr.filename + "\n", Color.Black, FontStyle.Regular);
                        this.listUploadProgresses.Remove(pgr);
                        this.listUploadProgresses.Add(uplpgr);
                    }
                }

                this.progressBarFile.Value = uplpgr.FileProgress;
                this.progressBarTotal.Value = uplpgr.TotalProgress;
            }
            else if (message is ExportProgress)
            {
                ExportProgress expgr = (ExportProgress)message;

                this.lblUploadFile.Text = string.Format(AppResources.FTPDialog_Exporting, expgr.messageText);
                this.lblPercentFile.Text = expgr.exportProgress.ToString() + "%";

                this.AddFormatedText(AppResources.FTPDialog_Export + " " + expgr.messageText + "\n", Color.Black, FontStyle.Regular);
                this.progressBarFile.Value = expgr.exportProgress;
            }
            else if (message is DeleteProgress)
            {
                DeleteProgress deleteProgress = (DeleteProgress)message;

                this.lblUploadFile.Text = deleteProgress.filename;
                this.lblPercentFile.Text = deleteProgress.FileProgress.ToString() + "%";
                this.lblPercentTotal.Text = deleteProgress.TotalProgress.ToString() + "%";

                this.AddFormatedText(AppResources.FTPDialog_DeleteOnFTPServer + " " + deleteProgress.filename + "\n", Color.Black, FontStyle.Regular);

                this.progressBarFile.Value = deleteProgress.FileProgress;
                this.progressBarTotal.Value = deleteProgress.TotalProgress;
            }
            else if (message is ErrorProgress)
            {
                this.isError = true;

                ErrorProgress err = (ErrorProgress)message;
                this.AddFormatedText(err.ErrorMassege + "\n", Color.Red, FontStyle.Bold);

                this.setGUItoDefault();

                this.chkShowReport.Checked = true;
                this.chkShowReport_Click(this, null);
            }
            else
            {
                this.AddFormatedText(message.ToString() + "\n", Color.Black, FontStyle.Regular);
                this.lblUploadFile.Text = message.ToString();
            }
        }

        #endregion


        /// <summary>
        /// Fortschrittsanzeige ein- bzw. ausschalten
        /// </summary>
        private void chkShowReport_Click(object sender, EventArgs e)
        {
            // Also called directly with a null EventArgs after the checkbox is set in code, since
            // setting Checked does not raise Click.
            tabControlReport.Visible = chkShowReport.Checked;
            AppSettings.FtpDetails = chkShowReport.Checked;

            if (tabControlReport.Visible)
            {
                // Height is set before the minimum size here, and the minimum is set before Height
                // in the other branch, so the form is never below its minimum while it changes
                // size.
                this.Height = this._maxHeight;
                int w = this.MinimumSize.Width;
                Size s = new Size(w, 379);
                this.MinimumSize = s;                
            }
            else
            {
                // Example: a full height of 600 gives a minimum and actual height of 300 while the
                // report is hidden.
                int height = this._maxHeight / 2;
                int w = this.MinimumSize.Width;
                Size s = new Size(w, height);
                this.MinimumSize = s;
                this.Height = height;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.ClosingCleanUp();
            this.Close();
        }

        /// <summary>
        /// Runs both from the close button and again from FormClosing; on the second pass
        /// _ftpupload is already null, so only the folder check repeats.
        /// </summary>
        void ClosingCleanUp()
        {
            // stop upload
            if (this._ftpupload != null)
            {
                this._ftpupload.stopUpload();
                this._ftpupload = null;
                if (null != this._bgwFTPUpload)
                    this._bgwFTPUpload.CancelAsync();
            }

            this.DeleteExportFolder();
        }

        /// <summary>
        /// Löscht den aktuellen Export-Ordner
        /// </summary>
        void DeleteExportFolder()
        {
            string tempDirectory = Path.GetTempPath();
            // Builds the temp path, the current process name and an export subfolder;
            // Directory.Delete with true removes it with all its contents.
            string userTempDirectory = tempDirectory + Process.GetCurrentProcess().ProcessName + "\\" + "export";

            if (Directory.Exists(userTempDirectory) == true)
            {
                Directory.Delete(userTempDirectory, true);
            }
        }

        /// <summary>
        /// Schreibt ins RichTextBoxControl im gegebenen Color.
        /// </summary>
        /// <param name="txt">Text welcher geschrieben werden soll</param>
        /// <param name="col">Farbe des Textes</param>
        private void AddFormatedText(string txt, Color col, FontStyle fontstyle)
        {
            // The length before appending marks where the new text starts, so exactly that range
            // can be selected and colored.
            int textLength = TextBoxProtocol.TextLength;
            TextBoxProtocol.SelectionFont = new Font(TextBoxProtocol.Font, fontstyle);
            TextBoxProtocol.AppendText(txt);

            TextBoxProtocol.Select(textLength, txt.Length);
            TextBoxProtocol.SelectionColor = col;

            // Leaving the caret at the end means the SelectionFont set at the start of the next
            // call applies where that text is appended.
            TextBoxProtocol.Select(TextBoxProtocol.TextLength, 0);
            TextBoxProtocol.SelectionStart = TextBoxProtocol.TextLength;
            TextBoxProtocol.ScrollToCaret();
        }

        private void chkOpenWebsite_Click(object sender, EventArgs e)
        {
            // The choice is kept both as an application setting, read on the next Shown, and in
            // the project's FTP settings, which Done reads after a successful upload.
            AppSettings.OpenSiteAfterUpload = chkOpenWebsite.Checked;

            if (chkOpenWebsite.Checked == true)
            {
                this._logic.ProjectData.FTPSettings.OpenWebsite = true;
            }
            else
            {
                this._logic.ProjectData.FTPSettings.OpenWebsite = false;
            }
        }

        private void FTPDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Also covers closing by the window's own close box, which bypasses btnClose_Click.
            this.ClosingCleanUp();
        }
    }
}
