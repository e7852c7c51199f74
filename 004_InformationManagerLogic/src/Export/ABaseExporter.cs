/*
 * Base for exporters that walk a project's directory tree and write one output folder per page. A
 * subclass sets _exportPath and progressDiff and implements DoExport. DoExport runs either on a
 * thread started by ExportFiles or through the background worker's DoWork, and on the worker path
 * completion goes back to Target through RunWorkerCompleted. During the walk GenerateOutputEntity
 * creates each folder, copies the page's files, renders the page with MarkdownGenerator and hands
 * the result to the AddSitemapElement hook. DoNotifiyProgress pushes the shared _exportProgress
 * object to NotifyOfProgress subscribers.
 */
using System.ComponentModel;
using InformationManagerLogic.Model;
using InformationManagerLogic.Tasks;
using InformationManagerLogic.FileOperations;
using System.IO;
using System.Threading;
using System.Collections.Generic;

namespace InformationManagerLogic.Export
{
    public abstract class ABaseExporter : BaseBackgroundTask
    {
        protected ProjectData _project;
        /// <summary>
        /// Root folder of the output. The subclass constructor sets it, not this one, and it is
        /// combined with each node's export path.
        /// </summary>
        protected string _exportPath;
        /// <summary>
        /// True until the first page has been rendered. MarkdownGenerator receives it, and
        /// GenerateOutputEntity clears it after that first call.
        /// </summary>
        protected bool _firstFile = true;

        /// <summary>
        /// One instance is reused for every notification, so subscribers get the same object each
        /// time with its fields overwritten.
        /// </summary>
        protected ExportProgress _exportProgress;
        public delegate void delNotifyOfProgress(ExportProgress _exportProgress);
        public event delNotifyOfProgress NotifyOfProgress;

        protected Thread _exportThread;
        public Thread ExportThread
        {
            get { return _exportThread; }
        }

        //used to determine how much the export progress gets incremented per node
        protected int progressDiff;

        public ABaseExporter(bool reportProgress, bool supportsCancellation, ProjectData data, string path) : base(reportProgress, supportsCancellation)
        {
            _project = data;

            _exportProgress = new ExportProgress();
            _exportProgress.exportProgress = 0;
            _exportProgress.messageText = "";

        }

        public void ExportFiles(ProjectData data)
        {
            // DoExport runs on a new dedicated thread instead of through the background worker,
            // and the handle is kept so StopExportThread can reach it.
            _exportThread = new Thread(new ThreadStart(this.DoExport));
            _exportThread.Start();

        }

        public void DoNotifiyProgress(int exportProgress, string messageText)
        {
            _exportProgress.exportProgress = exportProgress;
            _exportProgress.messageText = messageText;
            // Nothing is raised when no handler is attached. The value given here replaces the
            // running total that GenerateOutputEntity adds progressDiff to.
            if (NotifyOfProgress != null)
                if (NotifyOfProgress.GetInvocationList().Length > 0)
                {
                    NotifyOfProgress(_exportProgress);
                }
        }

        public void StopExportThread()
        {
            if (_exportThread != null)
            {
                // Join after Abort waits until the thread has really ended; if ExportFiles was
                // never called nothing happens.
                _exportThread.Abort();
                _exportThread.Join();
            }
        }

        /// <summary>
        /// Runs in the UI thread!
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the exception itself is passed as the result and its message as the text;
            // otherwise the worker's result and the success message are passed.
            Target.Done(e.Error ?? e.Result, e.Error == null ? LogicRes.Exporter_ExportSuccess : e.Error.Message);
        }

        /// <summary>
        /// Runs in the background thread!
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BaseBackgroundTask_DoWork(object sender, DoWorkEventArgs e)
        {
            DoExport();
        }

        public abstract void DoExport();

        //counts all folders for the progress status
        protected int CountEntities(DirectoryNode node)
        {
            // Counts every descendant but not the node itself, drafts included: a root with
            // children A and B, where A has three children, gives 2 + 3 = 5.
            int Count = 0;
            Count = node.Children.Count;
            foreach (DirectoryNode child in node.Children)
            {
                Count += CountEntities(child); //add all children
            }
            return Count;
        }

        protected void GenerateOutputEntity(DirectoryNode node, string template)
        {
            // A draft returns before its children are visited, so its whole subtree is skipped,
            // though the caller has already added progressDiff for it.
            if(node.NodeSettings.IsDraft())
                return;

            string tempPath = Path.Combine(_exportPath, node.GetExportPath());
            //create directory if it does not exist
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
                ReportProgress(0, LogicRes.Exporter_DirCreated + " " + tempPath);
                DoNotifiyProgress(_exportProgress.exportProgress, LogicRes.Exporter_DirCreated + " " + tempPath);
            }

            //copy all aditional files from this directory
            List<FileNode> nodeFiles = TreeHelper.GetFilesForNode(node, true);
            // Files are read from the node's folder under the project path, and each copy
            // overwrites a file of the same name in the output folder.
            foreach (FileNode f in nodeFiles)
            {
                string fileName = f.Label;

                //get required filepath
                string source = Path.Combine(Path.Combine(_project.ProjectPath, node.Path), fileName);
                string dest = Path.Combine(_exportPath, node.GetExportPath());
                dest = Path.Combine(dest, fileName);

                //copy
                File.Copy(source, dest, true);
            }

            ReportProgress(0, LogicRes.Exporter_ExportingFile + " " + node.Label);
            DoNotifiyProgress(_exportProgress.exportProgress, LogicRes.Exporter_ExportingFile + " " + node.Label);

            // _firstFile is true only for the first non-draft node rendered in this walk.
            MarkdownGenerator mg = new MarkdownGenerator(node, _exportPath, _project, _firstFile);
            mg.Export(template);
            _firstFile = false;

            // mg.Content is the rendered page, which the sitemap override searches for image tags.
            AddSitemapElement(node, nodeFiles, mg.Content);

            foreach (DirectoryNode child in node.Children)
            {
                // Added before each child, so with CountEntities counting every descendant, a full
                // walk adds node count × progressDiff in total.
                _exportProgress.exportProgress += progressDiff;
                GenerateOutputEntity(child, template);
                // Cancellation is checked only after a child's whole subtree is done, so a running
                // branch finishes first, and each level above then returns as well.
                if (CancellationPending)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Hook called once for each exported page with its files and rendered content; it does
        /// nothing here.
        /// </summary>
        protected virtual void AddSitemapElement(DirectoryNode node, List<FileNode> nodeFiles, string content) {
        }

        protected void CopyBootstrapFiles()
        {
            ExportHelper.CopyBootstrapToFolder(_exportPath);
        }
    }
}
