using System.ComponentModel;

namespace InformationManagerLogic.Tasks
{
	/// <summary>
	/// A background task (export, upload) run by a BackgroundWorker; progress and the end are
	/// passed on to the Target, e.g. a progress dialog.
	/// </summary>
	public abstract class BaseBackgroundTask : BackgroundWorker
	{
		/// <summary>
		/// Receives progress and the end of the task; may stay null, then progress goes nowhere.
		/// </summary>
		public ITaskReportTarget Target { get; set; }

		protected BaseBackgroundTask(bool reportProgress, bool supportsCancellation)
		{
			WorkerReportsProgress = reportProgress;
			WorkerSupportsCancellation = supportsCancellation;
			DoWork += BaseBackgroundTask_DoWork;
			ProgressChanged += BackgroundWorker_ProgressChanged;
			RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
		}

		/// <summary>
		/// Runs in the background thread.
		/// </summary>
		protected abstract void BaseBackgroundTask_DoWork(object sender, DoWorkEventArgs e);

		/// <summary>
		/// Runs in the thread that started the task.
		/// </summary>
		protected virtual void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (Target != null)
			{
				Target.Done(e.Result, "");
			}
		}

		private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (Target != null)
			{
				Target.Progress(e.ProgressPercentage, e.UserState);
			}
		}
	}
}
