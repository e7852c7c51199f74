/*
 * Shows the progress and log of a BaseBackgroundTask. The constructors make this dialog the task's
 * report target, and Shown starts the task, so reports begin only once the form is visible. The
 * task calls Progress for each step and Done once at the end. The one button requests cancellation
 * while the task runs and closes the dialog after Done. With AutoClose set, Done closes the dialog
 * at once.
 */
using InformationManagerLogic.Tasks;
using System;
using System.Windows.Forms;

namespace InformationManagerWin.Dialogs
{
    public partial class ProgressDialog : Form, ITaskReportTarget
    {
        private BaseBackgroundTask _runner;
        private bool _done;
        private bool _autoClose;

        public bool AutoClose
        {
            get { return _autoClose; }
            set { _autoClose = value; }
        }

        public ProgressDialog(BaseBackgroundTask runner)
        {
            InitializeComponent();
            this._runner = runner;
            // The target is set before Shown starts the task, so the first report already reaches
            // this dialog.
            this._runner.Target = this;
        }

        public ProgressDialog(BaseBackgroundTask runner, ProgressBarStyle style)
        {
            InitializeComponent();
            this._runner = runner;
            this._runner.Target = this;
            this.progressBar.Style = style;
        }

        public void Progress(int progress, object message)
        {
            // The value must lie within the bar's Minimum and Maximum (0 to 100 by default), or
            // the ProgressBar throws.
            this.progressBar.Value = progress;
            if (message is string)
            {
                // Messages that are not strings move the bar without adding a log line.
                this.txtLog.AppendText((message as string) + Environment.NewLine);
            }
        }

        public void Done(object resultObj, string message)
        {
            // No line break is added, so the final message ends the log as sent.
            this.txtLog.AppendText(message);
            this.progressBar.Visible = false;
            this._done = true;
            this.btnCancel.Text = AppResources.ProgressDialog_Close;
            if (_autoClose) { this.Close(); }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!this._done)
            {
                // This only asks the task to stop; the dialog does not close here.
                this._runner.CancelAsync();
            }
            else
            {
                this.Close();
            }
        }

        private void ProgressDialog_Shown(object sender, EventArgs e)
        {
            this._runner.RunWorkerAsync();
        }
    }
}
