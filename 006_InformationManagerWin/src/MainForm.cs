using InformationManagerLogic;
using InformationManagerLogic.CHM;
using InformationManagerLogic.Export;
using InformationManagerLogic.FileOperations;
using InformationManagerLogic.HelpExport;
using InformationManagerLogic.Model;
using InformationManagerLogic.Tasks;
using InformationManagerLogic.Validation;
using InformationManagerWin.controls;
using InformationManagerWin.Dialogs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Utils.Observer;

namespace InformationManagerWin
{
    /// <summary>
    /// The main window: the project tree, the file list of the page, the editor panel, the menus
    /// and the status bar. It observes the project data, is the editor link of ProjectLogic and
    /// listens to the list of recently used projects.
    /// </summary>
    public partial class MainForm : Form, IObserver, ILRUListener, IEditor
    {
        private const int MAX_RECENT_ITEMS = 20;

        private ProjectLogic _logic = ProjectLogic.Instance;

        /// <summary>
        /// The page editor shown in panelEditor; null while no editor is shown.
        /// </summary>
        private AEditorControl _editor;

        private RefreshTreeView _treeRefresher = new RefreshTreeView();

        /// <summary>
        /// True while the window itself changes the tree, so the tree events do not act on it.
        /// </summary>
        private bool _updatingTree;

        /// <summary>
        /// True while a disk change is merged into the project, so a second tick does not start
        /// another merge.
        /// </summary>
        private bool _syncing;

        public MainForm()
        {
            InitializeComponent();

            openProjectDialog.Title = AppResources.MainForm_OpenExistingProject;
            openProjectDialog.Filter = Consts.FILE_DLG_FILTER;
            newProjectDialog.Filter = Consts.FILE_DLG_FILTER;
            newProjectDialog.DefaultExt = Consts.PROJECT_FILE_EXT.TrimStart('.');
            saveZipDialog.Filter = AppResources.MainForm_ZIPFile + "|*.zip";
            saveChmDialog.Filter = Consts.CHM_DLG_FILTER;
            folderBrowserDialog.ShowNewFolderButton = true;

            RecentlyUsedProjects lru = RecentlyUsedProjects.GetInstance();
            lru.Listener.Add(this);
            UpdateLRU(lru.Items);

            // ProjectLogic reads the page text through this window whenever it saves a page, so
            // the link must stand before the first project is loaded.
            _logic.Editor = this;
            _logic.ProjectData.Register(this);

            Disposed += MainForm_Disposed;

            UpdateTitle();
            UpdateCommands();
        }

        #region clipboard

        /// <summary>
        /// Returns the text on the clipboard if it is a URL, otherwise an empty string.
        /// </summary>
        public static string GetURLFromClipboard()
        {
            try
            {
                if (Clipboard.ContainsText())
                {
                    string text = Clipboard.GetText().Trim();
                    if (GlobalFunctions.IsUrlValid(text))
                    {
                        return text;
                    }
                }
            }
            catch (Exception)
            {
                // The clipboard can be held by another program; then there is no URL to offer.
            }
            return "";
        }

        #endregion

        #region IEditor

        public string GetEditorContent()
        {
            if (_editor != null)
            {
                return _editor.GetText();
            }
            return "";
        }

        public void SetEditorContent(string content)
        {
            if (_editor != null)
            {
                _editor.SetText(content);
            }
        }

        #endregion

        #region IObserver

        public void Notify(Notification notification)
        {
            // Disk changes are reported on the thread of the file watcher.
            if (InvokeRequired)
            {
                if (!IsDisposed)
                {
                    BeginInvoke(new Action<Notification>(Notify), notification);
                }
                return;
            }

            switch (notification.NotificationType)
            {
                case Notification.Type.ProjectChanged:
                    ShowProject();
                    break;
                case Notification.Type.RefeshProjectView:
                    RefreshProjectView();
                    break;
                case Notification.Type.RenameOnDisk:
                    // Every write of a page or of the project file is reported as well; the timer
                    // merges a burst of changes into one refresh.
                    timerDiskSync.Stop();
                    timerDiskSync.Start();
                    break;
                case Notification.Type.SaveProject:
                    UpdateTitle();
                    ShowStatus(string.Format(AppResources.MainForm_ProjectSaved, _logic.ProjectData.ProjectFileName));
                    break;
                case Notification.Type.UpdateRichText:
                case Notification.Type.PageViewChanged:
                case Notification.Type.FILE_CHANGE:
                    // A file was added to the page from the editor.
                    RefreshFileList();
                    break;
                case Notification.Type.NodeLoaded:
                    ShowPage(notification.ChangedObject as string);
                    break;
                case Notification.Type.NoneSelected:
                    ClearPage();
                    break;
                case Notification.Type.ProjectUpdateStatus:
                    ShowWordCount();
                    break;
            }
        }

        /// <summary>
        /// Builds the tree of a project that was created or opened.
        /// </summary>
        private void ShowProject()
        {
            ProjectData data = _logic.ProjectData;
            _updatingTree = true;
            try
            {
                treeProject.BeginUpdate();
                treeProject.Nodes.Clear();
                TreeNode root = treeProject.Nodes.Add(AppResources.TreeViewLogic_Content);
                root.Tag = data.Root.Id;
                treeProject.EndUpdate();
                _treeRefresher.Refresh(treeProject, data.Root, contextMenuTree);
                root.Expand();
                ExpandNodes(root.Nodes);
                // The page that was open when the project was saved, else the root.
                TreeNode lastPage = FindTreeNode(treeProject.Nodes, data.LastSelectedNodeID) ?? root;
                lastPage.EnsureVisible();
                treeProject.SelectedNode = lastPage;
            }
            finally
            {
                _updatingTree = false;
            }
            RefreshFileList();
            UpdateTitle();

            RecentlyUsedProjects.GetInstance().AddProject(data.ProjectFileName);
            NotifyLRUListeners();

            // The page that was open comes back with its caret (read before the editor's timer
            // writes it anew); without one the root page is loaded, as a click on it would.
            int caret = data.SelectedNodeCaret;
            DirectoryNode page = TreeHelper.GetNode(data.LastSelectedNodeID) ?? data.Root;
            _logic.SelectNode(ref page);
            _editor.SetCaret(Math.Max(0, Math.Min(caret, _editor.GetText().Length)));
        }

        /// <summary>
        /// Expands the tree nodes whose pages were expanded when the project was saved.
        /// </summary>
        private void ExpandNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                DirectoryNode dirNode = TreeHelper.GetNode(node.Tag as string);
                if (dirNode != null && dirNode.Expanded)
                {
                    node.Expand();
                }
                ExpandNodes(node.Nodes);
            }
        }

        /// <summary>
        /// Merges the refreshed project into the tree; a renamed page is selected again.
        /// </summary>
        private void RefreshProjectView()
        {
            TreeNode renamed = null;
            _updatingTree = true;
            try
            {
                _treeRefresher.Refresh(treeProject, _logic.ProjectData.Root, contextMenuTree);
                RenameData renameData = _logic.ProjectData.RenameData;
                if (renameData.ParentID != "")
                {
                    renamed = FindChildNode(renameData.ParentID, renameData.NodeLabel);
                    renameData.Clear();
                }
            }
            finally
            {
                _updatingTree = false;
            }
            if (renamed != null)
            {
                SelectTreeNode(renamed);
            }
            RefreshFileList();
        }

        private void timerDiskSync_Tick(object sender, EventArgs e)
        {
            timerDiskSync.Stop();
            if (_syncing || !IsProjectOpen)
            {
                return;
            }
            _syncing = true;
            try
            {
                _logic.RefreshProject(true);
            }
            finally
            {
                _syncing = false;
            }
        }

        #endregion

        #region recently used projects

        public void UpdateLRU(string[] items)
        {
            menuFileRecent.DropDownItems.Clear();
            for (int i = 0; i < items.Length && i < MAX_RECENT_ITEMS; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(items[i]);
                item.Tag = items[i];
                item.Click += new EventHandler(menuRecentItem_Click);
                menuFileRecent.DropDownItems.Add(item);
            }
            menuFileRecent.Enabled = menuFileRecent.DropDownItems.Count > 0;
        }

        /// <summary>
        /// RecentlyUsedProjects does not tell its listeners of a change itself.
        /// </summary>
        private void NotifyLRUListeners()
        {
            RecentlyUsedProjects lru = RecentlyUsedProjects.GetInstance();
            foreach (ILRUListener listener in lru.Listener.ToArray())
            {
                listener.UpdateLRU(lru.Items);
            }
        }

        private void menuRecentItem_Click(object sender, EventArgs e)
        {
            OpenProject((string)((ToolStripMenuItem)sender).Tag);
        }

        #endregion

        #region start and end

        private void MainForm_Load(object sender, EventArgs e)
        {
            Size = new Size(AppSettings.WindowWidth, AppSettings.WindowHeight);
            splitMain.SplitterDistance = AppSettings.EditorSplitter;
            splitProject.SplitterDistance = AppSettings.ProjectSplitter;
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (AppSettings.AutoUpdate)
            {
                _logic.RunUpdater();
            }

            KeyLogic keyLogic = KeyLogic.GetInstance();
            if (!keyLogic.IsRegistered())
            {
                ShowStatus("");
                if (keyLogic.NagChance())
                {
                    using (NagDialog dlg = new NagDialog())
                    {
                        dlg.ShowDialog(this);
                    }
                }
            }

            // A project file given on the command line (or by the file association) is opened
            // at once; otherwise the user chooses what to do.
            _logic.HandleOpenFile();
            if (!IsProjectOpen)
            {
                ShowStartupDialog();
            }
        }

        private void ShowStartupDialog()
        {
            using (StartupDialog dlg = new StartupDialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                switch (dlg.SelectedAction)
                {
                    case StartupDialog.Action.NEW_PROJECT:
                        menuNewProject_Click(this, EventArgs.Empty);
                        break;
                    case StartupDialog.Action.LOAD_PROJECT:
                        menuOpenProject_Click(this, EventArgs.Empty);
                        break;
                    case StartupDialog.Action.LOAD_LRU:
                        OpenProject(dlg.SelectedLRU);
                        break;
                }
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsProjectOpen)
            {
                _logic.SaveProject();
            }
            if (_editor != null)
            {
                _editor.ActivateCountTimer(false);
            }

            // After the settings were reset, the defaults are kept instead of this layout.
            if (!AppSettings.Reset)
            {
                if (WindowState == FormWindowState.Normal)
                {
                    AppSettings.WindowWidth = Width;
                    AppSettings.WindowHeight = Height;
                }
                AppSettings.EditorSplitter = splitMain.SplitterDistance;
                AppSettings.ProjectSplitter = splitProject.SplitterDistance;
            }
            AppSettings.Save();
        }

        private void MainForm_Disposed(object sender, EventArgs e)
        {
            timerDiskSync.Stop();
            _logic.ProjectData.UnRegister(this);
            RecentlyUsedProjects.GetInstance().Listener.Remove(this);
            if (_logic.Editor == this)
            {
                _logic.Editor = null;
            }
        }

        #endregion

        #region project

        private bool IsProjectOpen
        {
            get { return !string.IsNullOrEmpty(_logic.ProjectData.ProjectFileName); }
        }

        private void menuNewProject_Click(object sender, EventArgs e)
        {
            if (newProjectDialog.ShowDialog(this) == DialogResult.OK)
            {
                CreateProject(newProjectDialog.FileName);
            }
        }

        /// <summary>
        /// Creates the project in a new folder named after the file, with the start page for the
        /// program's language.
        /// </summary>
        internal bool CreateProject(string fileName)
        {
            if (Directory.Exists(_logic.GetFolderPath(fileName)))
            {
                MessageBox.Show(this, AppResources.MainForm_ProjectAlreadyExists, AppResources.MainForm_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (IsProjectOpen)
            {
                _logic.SaveProject();
            }
            _logic.NewProject(fileName);
            // The root page is shown before its start text is copied in, so the editor gets it.
            _editor.SetText(_logic.CreateInitialTemplate());
            _logic.RefreshProject(true);
            return true;
        }

        private void menuOpenProject_Click(object sender, EventArgs e)
        {
            if (openProjectDialog.ShowDialog(this) == DialogResult.OK)
            {
                OpenProject(openProjectDialog.FileName);
            }
        }

        /// <summary>
        /// Opens a project; a project file that no longer exists is dropped from the recent list.
        /// </summary>
        internal void OpenProject(string fileName)
        {
            if (!File.Exists(fileName))
            {
                MessageBox.Show(this, AppResources.MainForm_ProjectFileDoesNotExist, AppResources.MainForm_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                RecentlyUsedProjects.GetInstance().RemoveItem(fileName);
                NotifyLRUListeners();
                return;
            }
            if (IsProjectOpen)
            {
                _logic.SaveProject();
            }
            _logic.LoadProject(fileName);
        }

        private void menuSave_Click(object sender, EventArgs e)
        {
            _logic.SaveProject();
            if (_logic.ProjectData.GeneralSettings.AutoExport && _logic.ProjectData.ExportPath != "")
            {
                try
                {
                    RunTask(new HtmlExporter(true, true, _logic.ProjectData, _logic.ProjectData.ExportPath), true);
                }
                catch (Exception)
                {
                    MessageBox.Show(this, AppResources.MainForm_ErrorExportToProjectFolder, AppResources.MainForm_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void menuArchive_Click(object sender, EventArgs e)
        {
            if (saveZipDialog.ShowDialog(this) == DialogResult.OK)
            {
                ArchiveProject(saveZipDialog.FileName);
                ShowStatus(AppResources.MainForm_ArchivedMsg);
                MessageBox.Show(this, AppResources.MainForm_ArchivedMsg, AppResources.MainForm_Note, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Saves the project and packs its folder into a ZIP file.
        /// </summary>
        internal void ArchiveProject(string zipFile)
        {
            _logic.SaveProject();
            _logic.Archive(zipFile);
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void UpdateTitle()
        {
            string title = Consts.APPNAME;
            if (IsProjectOpen)
            {
                title += " - " + _logic.ProjectData.ProjectFileName;
                if (_logic.ProjectData.Dirty)
                {
                    title += " *";
                }
            }
            Text = title;
        }

        /// <summary>
        /// While the program is not registered, the status bar keeps the test-version note.
        /// </summary>
        private void ShowStatus(string message)
        {
            if (KeyLogic.GetInstance().IsRegistered())
            {
                statusInfo.Text = message;
            }
            else
            {
                statusInfo.Text = AppResources.MainForm_TestVersion;
            }
        }

        private void UpdateCommands()
        {
            bool open = IsProjectOpen;
            DirectoryNode node = CurrentTreeDirNode();
            bool page = node != null && node != _logic.ProjectData.Root;
            bool files = listFiles.SelectedItems.Count > 0;

            menuSave.Enabled = open;
            menuArchive.Enabled = open;
            menuPage.Enabled = open;
            menuFiles.Enabled = open;
            menuExport.Enabled = open;
            menuSettings.Enabled = open;

            menuNewPage.Enabled = ctxNewPage.Enabled = node != null;
            menuRenamePage.Enabled = ctxRenamePage.Enabled = page;
            menuDeletePage.Enabled = ctxDeletePage.Enabled = page;
            menuCutPage.Enabled = ctxCutPage.Enabled = page;
            menuCopyPage.Enabled = ctxCopyPage.Enabled = page;
            menuPastePage.Enabled = ctxPastePage.Enabled = node != null && TreeCutCopyPaste.CanPaste();

            menuFileAdd.Enabled = ctxFileAdd.Enabled = node != null;
            menuFileOpen.Enabled = ctxFileOpen.Enabled = files;
            menuFileRename.Enabled = ctxFileRename.Enabled = files;
            menuFileDelete.Enabled = ctxFileDelete.Enabled = files;
            menuFileCopyTo.Enabled = ctxFileCopyTo.Enabled = files;
            menuFileUpload.Enabled = ctxFileUpload.Enabled = files;
            menuFileInsertLink.Enabled = ctxFileInsertLink.Enabled = files && _editor != null && _logic.ProjectData.SelectedNode != null;
            menuMoveUp.Enabled = menuMoveDown.Enabled = page && _logic.ProjectData.SelectedNode == node;
        }

        #endregion

        #region tree

        /// <summary>
        /// The page of the selected tree node, or null.
        /// </summary>
        private DirectoryNode CurrentTreeDirNode()
        {
            if (treeProject.SelectedNode == null)
            {
                return null;
            }
            return TreeHelper.GetNode(treeProject.SelectedNode.Tag as string);
        }

        private TreeNode FindTreeNode(TreeNodeCollection nodes, string id)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag as string == id)
                {
                    return node;
                }
                TreeNode found = FindTreeNode(node.Nodes, id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private TreeNode FindChildNode(string parentId, string label)
        {
            TreeNode parent = FindTreeNode(treeProject.Nodes, parentId);
            if (parent != null)
            {
                foreach (TreeNode child in parent.Nodes)
                {
                    if (child.Text == label)
                    {
                        return child;
                    }
                }
            }
            return null;
        }

        private void SelectTreeNode(TreeNode node)
        {
            node.EnsureVisible();
            treeProject.SelectedNode = node;
        }

        private void treeProject_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (_updatingTree)
            {
                return;
            }
            // The page of the node is loaded (the page left is saved first) and shown on NodeLoaded.
            DirectoryNode node = CurrentTreeDirNode();
            if (node != null && node != _logic.ProjectData.SelectedNode)
            {
                _logic.SelectNode(ref node);
            }
            RefreshFileList();
        }

        private void treeProject_AfterExpand(object sender, TreeViewEventArgs e)
        {
            SetExpanded(e.Node, true);
        }

        private void treeProject_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            SetExpanded(e.Node, false);
        }

        /// <summary>
        /// The expanded state is kept in the page and saved with the project.
        /// </summary>
        private void SetExpanded(TreeNode treeNode, bool expanded)
        {
            if (_updatingTree)
            {
                return;
            }
            DirectoryNode node = TreeHelper.GetNode(treeNode.Tag as string);
            if (node != null)
            {
                node.Expanded = expanded;
            }
        }

        private void treeProject_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The context menu acts on the node that was clicked.
            if (e.Button == MouseButtons.Right)
            {
                treeProject.SelectedNode = e.Node;
            }
        }

        private void treeProject_KeyDown(object sender, KeyEventArgs e)
        {
            // The handlers check the selected node themselves.
            if (e.KeyCode == Keys.Delete)
            {
                menuDeletePage_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F2)
            {
                menuRenamePage_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Insert)
            {
                menuNewPage_Click(sender, e);
            }
        }

        private void treeProject_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode treeNode = e.Item as TreeNode;
            DirectoryNode node = treeNode != null ? TreeHelper.GetNode(treeNode.Tag as string) : null;
            if (node != null && node != _logic.ProjectData.Root)
            {
                treeProject.DoDragDrop(treeNode, DragDropEffects.Move);
            }
        }

        private void treeProject_DragOver(object sender, DragEventArgs e)
        {
            DirectoryNode target = GetDropTarget(e);
            e.Effect = DragDropEffects.None;
            if (target == null)
            {
                return;
            }
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                DirectoryNode node = TreeHelper.GetNode(((TreeNode)e.Data.GetData(typeof(TreeNode))).Tag as string);
                // A page moves below another parent; it cannot go into itself or its subpages.
                if (node != null && node.Parent != target && !TreeHelper.IsAncestor(ref node, ref target))
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void treeProject_DragDrop(object sender, DragEventArgs e)
        {
            DirectoryNode target = GetDropTarget(e);
            if (target == null)
            {
                return;
            }
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                DirectoryNode node = TreeHelper.GetNode(((TreeNode)e.Data.GetData(typeof(TreeNode))).Tag as string);
                if (node != null && node.Parent != target && !TreeHelper.IsAncestor(ref node, ref target))
                {
                    MovePage(node, target);
                }
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                AddFiles(target, (string[])e.Data.GetData(DataFormats.FileDrop));
            }
        }

        private DirectoryNode GetDropTarget(DragEventArgs e)
        {
            TreeNode treeNode = treeProject.GetNodeAt(treeProject.PointToClient(new Point(e.X, e.Y)));
            if (treeNode == null)
            {
                return null;
            }
            return TreeHelper.GetNode(treeNode.Tag as string);
        }

        #endregion

        #region pages

        private void menuNewPage_Click(object sender, EventArgs e)
        {
            DirectoryNode parent = CurrentTreeDirNode();
            if (parent == null)
            {
                return;
            }
            using (InputDialog dlg = new InputDialog("", AppResources.MainForm_NameForNewPage, AppResources.MainForm_PageName, new FolderNameValidator(parent)))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    AddPage(parent, dlg.Result);
                }
            }
        }

        /// <summary>
        /// Creates the page folder below the parent and selects the new page.
        /// </summary>
        internal void AddPage(DirectoryNode parent, string name)
        {
            _logic.CreateNode(parent, name);
            _logic.RefreshProject(true);
            TreeNode added = FindChildNode(parent.Id, name);
            if (added != null)
            {
                SelectTreeNode(added);
            }
        }

        private void menuRenamePage_Click(object sender, EventArgs e)
        {
            DirectoryNode node = CurrentTreeDirNode();
            if (node == null || node == _logic.ProjectData.Root)
            {
                return;
            }
            using (InputDialog dlg = new InputDialog("", AppResources.MainForm_PageName, node.Label, new FolderNameValidator(node.Parent)))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    RenamePage(node, dlg.Result);
                }
            }
        }

        /// <summary>
        /// Renames the page folder; the tree selects the page under its new name.
        /// </summary>
        internal void RenamePage(DirectoryNode node, string name)
        {
            _logic.RenameNode(node, name);
            _logic.RefreshProject(true);
        }

        private void menuDeletePage_Click(object sender, EventArgs e)
        {
            DirectoryNode node = CurrentTreeDirNode();
            if (node == null || node == _logic.ProjectData.Root)
            {
                return;
            }
            if (MessageBox.Show(this, AppResources.MainForm_DeletePageMessage, AppResources.MainForm_DeletePageMessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DeletePage(node);
            }
        }

        /// <summary>
        /// Deletes the page folder with its subpages and files.
        /// </summary>
        internal void DeletePage(DirectoryNode node)
        {
            _logic.DeleteDirectoryNode(node);
            _logic.RefreshProject(true);
        }

        private void menuCutPage_Click(object sender, EventArgs e)
        {
            DirectoryNode node = CurrentTreeDirNode();
            if (node != null && node != _logic.ProjectData.Root)
            {
                TreeCutCopyPaste.Cut(node);
                UpdateCommands();
            }
        }

        private void menuCopyPage_Click(object sender, EventArgs e)
        {
            DirectoryNode node = CurrentTreeDirNode();
            if (node != null && node != _logic.ProjectData.Root)
            {
                TreeCutCopyPaste.Copy(node);
                UpdateCommands();
            }
        }

        private void menuPastePage_Click(object sender, EventArgs e)
        {
            DirectoryNode target = CurrentTreeDirNode();
            if (target != null)
            {
                PastePage(target);
            }
        }

        /// <summary>
        /// Pastes the cut or copied page below the target page.
        /// </summary>
        internal bool PastePage(DirectoryNode target)
        {
            bool pasted = TreeCutCopyPaste.Paste(target);
            if (pasted)
            {
                _logic.RefreshProject(true);
            }
            UpdateCommands();
            return pasted;
        }

        /// <summary>
        /// Moves a page with its subpages below another page (drag and drop).
        /// </summary>
        internal void MovePage(DirectoryNode node, DirectoryNode target)
        {
            _logic.CopyNode(node, target, true);
            _logic.RefreshProject(true);
        }

        #endregion

        #region page editor

        /// <summary>
        /// Shows the page ProjectLogic has just loaded in the page editor, which is created when
        /// the first page is shown, and keeps the tree on that page.
        /// </summary>
        private void ShowPage(string content)
        {
            NodeSettings.EditorType editorType = GetPageEditorType();
            if (_editor != null && _editor.EditorType != editorType)
            {
                // The project's standard editor is another one now; the page left was saved by
                // the editor that showed it.
                _editor.ActivateCountTimer(false);
                panelEditor.Controls.Remove(_editor);
                _editor.Dispose();
                _editor = null;
            }
            if (_editor == null)
            {
                _editor = CreatePageEditor(editorType);
                _editor.Dock = DockStyle.Fill;
                panelEditor.Controls.Add(_editor);
            }
            _editor.Visible = true;
            _editor.Logic = _logic;
            _editor.SetText(content ?? "");
            _editor.UpdateNodeSelection();
            _editor.ResetTab();
            _editor.ResetSearchControl();
            _editor.EnableEditor(true);
            _editor.EnableToolbar(true);
            _editor.ActivateCountTimer(true);
            _editor.Focus();

            TreeNode treeNode = FindTreeNode(treeProject.Nodes, _logic.ProjectData.SelectedNode.Id);
            if (treeNode != null && treeProject.SelectedNode != treeNode)
            {
                _updatingTree = true;
                try
                {
                    treeProject.SelectedNode = treeNode;
                }
                finally
                {
                    _updatingTree = false;
                }
                RefreshFileList();
            }
            UpdateCommands();
        }

        /// <summary>
        /// The page editor of that kind: the HTML editor or the Markdown editor (both host WPF
        /// controls, so neither can be created under Mono).
        /// </summary>
        private AEditorControl CreatePageEditor(NodeSettings.EditorType editorType)
        {
            if (editorType == NodeSettings.EditorType.OnlineEditor)
            {
                return new controls.NetrixHtml.NetrixHtmlEditor();
            }
            return new MarkdownControl();
        }

        /// <summary>
        /// A project whose standard editor is CKEditor or OnlineEditor has its pages in HTML, shown
        /// in the HTML editor (OnlineEditor); any other in Markdown.
        /// </summary>
        internal NodeSettings.EditorType GetPageEditorType()
        {
            NodeSettings.EditorType standard = _logic.ProjectData.StandardEditorType;
            if (standard == NodeSettings.EditorType.CKEditor || standard == NodeSettings.EditorType.OnlineEditor)
            {
                return NodeSettings.EditorType.OnlineEditor;
            }
            return NodeSettings.EditorType.Markdown;
        }

        /// <summary>
        /// No page is selected any more (its text is saved already): the editor is emptied and
        /// locked, and the tree marks no page.
        /// </summary>
        private void ClearPage()
        {
            _updatingTree = true;
            treeProject.SelectedNode = null;
            _updatingTree = false;
            if (_editor != null)
            {
                _editor.SetText("");
                _editor.EnableEditor(false);
                _editor.EnableToolbar(false);
                _editor.ActivateCountTimer(false);
            }
            listFiles.Items.Clear();
            statusWords.Text = "";
            UpdateCommands();
        }

        /// <summary>
        /// The word count of the page, or of the selected text when there is a selection.
        /// </summary>
        private void ShowWordCount()
        {
            ProjectData data = _logic.ProjectData;
            if (data.SelectedWordCount <= 0)
            {
                statusWords.Text = AppResources.MainForm_Words + " " + data.WordCount;
            }
            else
            {
                statusWords.Text = string.Format(AppResources.MainForm_WordsSelected, data.SelectedWordCount);
            }
        }

        private void menuMoveUp_Click(object sender, EventArgs e)
        {
            MoveSelectedPage(true);
        }

        private void menuMoveDown_Click(object sender, EventArgs e)
        {
            MoveSelectedPage(false);
        }

        /// <summary>
        /// Moves the selected page one place up or down among its siblings; the tree follows.
        /// </summary>
        private void MoveSelectedPage(bool up)
        {
            DirectoryNode node = _logic.ProjectData.SelectedNode;
            TreeNode treeNode = treeProject.SelectedNode;
            if (node == null || node.Parent == null || treeNode == null || treeNode.Parent == null || treeNode.Tag as string != node.Id)
            {
                return;
            }
            bool moved = up ? _logic.MoveSelectedElementUp(node) : _logic.MoveSelectedElementDown(node);
            if (moved)
            {
                TreeNode parent = treeNode.Parent;
                _updatingTree = true;
                try
                {
                    parent.Nodes.Remove(treeNode);
                    parent.Nodes.Insert(node.Parent.Children.IndexOf(node), treeNode);
                    treeProject.SelectedNode = treeNode;
                }
                finally
                {
                    _updatingTree = false;
                }
            }
        }

        #endregion

        #region files of the page

        /// <summary>
        /// Lists the files of the page selected in the tree.
        /// </summary>
        private void RefreshFileList()
        {
            listFiles.BeginUpdate();
            listFiles.Items.Clear();
            DirectoryNode node = CurrentTreeDirNode();
            if (node != null)
            {
                foreach (FileNode file in TreeHelper.GetFilesForNode(node, false))
                {
                    ListViewItem item = listFiles.Items.Add(file.Label);
                    item.Tag = file;
                }
            }
            listFiles.EndUpdate();
            UpdateCommands();
        }

        private List<FileNode> SelectedFiles()
        {
            List<FileNode> files = new List<FileNode>();
            foreach (ListViewItem item in listFiles.SelectedItems)
            {
                files.Add((FileNode)item.Tag);
            }
            return files;
        }

        private void listFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCommands();
        }

        private void listFiles_DoubleClick(object sender, EventArgs e)
        {
            menuFileOpen_Click(sender, e);
        }

        private void menuFileOpen_Click(object sender, EventArgs e)
        {
            List<FileNode> files = SelectedFiles();
            if (files.Count > 0)
            {
                try
                {
                    _logic.OpenFile(files[0]);
                }
                catch (System.ComponentModel.Win32Exception exc)
                {
                    // No program is registered for this kind of file.
                    MessageBox.Show(this, exc.Message, AppResources.MainForm_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void menuFileAdd_Click(object sender, EventArgs e)
        {
            DirectoryNode node = CurrentTreeDirNode();
            if (node != null && openFilesDialog.ShowDialog(this) == DialogResult.OK)
            {
                AddFiles(node, openFilesDialog.FileNames);
            }
        }

        /// <summary>
        /// Copies files into the page folder; a name that is taken gets a number. With "Optimize file
        /// names" on, a name with special characters is offered web-safe first, as in the editors.
        /// </summary>
        internal void AddFiles(DirectoryNode node, string[] files)
        {
            foreach (string file in files)
            {
                if (!File.Exists(file))
                {
                    continue;
                }
                if (StringUtils.HasSpecialChars(Path.GetFileName(file)) && _logic.ProjectData.GeneralSettings.OptimizeFileNames)
                {
                    UILogic.OptimizeFileNameLogic.OptimizeFileNameAndAdd(file, _logic, node);
                }
                else
                {
                    _logic.AddFile(node, file, false);
                }
            }
            _logic.RefreshProject(true);
        }

        private void menuFileRename_Click(object sender, EventArgs e)
        {
            List<FileNode> files = SelectedFiles();
            if (files.Count == 0)
            {
                return;
            }
            List<OldNewFilenames> names = new List<OldNewFilenames>();
            foreach (FileNode file in files)
            {
                names.Add(new OldNewFilenames() { OldFilename = TreeHelper.GetFullPathForNode(file) });
            }
            try
            {
                using (RenameDialog dlg = new RenameDialog(names, ref _editor))
                {
                    dlg.ShowDialog(this);
                }
            }
            catch (IOException)
            {
                MessageBox.Show(this, AppResources.MainForm_FileRenameUsedByOtherProgram, AppResources.MainForm_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            _logic.RefreshProject(true);
        }

        private void menuFileDelete_Click(object sender, EventArgs e)
        {
            List<FileNode> files = SelectedFiles();
            if (files.Count > 0 && MessageBox.Show(this, AppResources.MainForm_DeleteFiles, AppResources.MainForm_DeleteFilesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DeleteFiles(files);
            }
        }

        /// <summary>
        /// Deletes files of the page; a file that another program holds stays.
        /// </summary>
        internal void DeleteFiles(List<FileNode> files)
        {
            try
            {
                foreach (FileNode file in files)
                {
                    FileSystem.DeleteFile(file);
                }
            }
            catch (IOException)
            {
                MessageBox.Show(this, AppResources.MainForm_FileInUse, AppResources.MainForm_FileUsedByOtherProgram, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            _logic.RefreshProject(true);
        }

        /// <summary>
        /// Links (or images) to the selected files go into the page at the caret.
        /// </summary>
        private void menuFileInsertLink_Click(object sender, EventArgs e)
        {
            if (_editor == null)
            {
                return;
            }
            foreach (FileNode file in SelectedFiles())
            {
                _editor.InsertLink(file);
            }
            _editor.Focus();
        }

        private void menuFileCopyTo_Click(object sender, EventArgs e)
        {
            List<FileNode> files = SelectedFiles();
            folderBrowserDialog.Description = AppResources.MainForm_CopyTo;
            if (files.Count > 0 && folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                CopyFilesTo(files, folderBrowserDialog.SelectedPath);
                MessageBox.Show(this, AppResources.MainForm_FilesCopiedTo + " " + folderBrowserDialog.SelectedPath, AppResources.MainForm_Note, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Copies files of the page into another folder, replacing files of the same name there.
        /// </summary>
        internal void CopyFilesTo(List<FileNode> files, string folder)
        {
            foreach (FileNode file in files)
            {
                File.Copy(TreeHelper.GetFullPathForNode(file), Path.Combine(folder, file.Label), true);
            }
        }

        private void menuFileUpload_Click(object sender, EventArgs e)
        {
            List<FileNode> files = SelectedFiles();
            if (files.Count > 0)
            {
                ShowFtpDialog(UploadList(files));
            }
        }

        /// <summary>
        /// The files' places in the export, as FTPUpload uploads a list: relative to the export
        /// folder, with a leading separator.
        /// </summary>
        internal static List<string> UploadList(List<FileNode> files)
        {
            List<string> list = new List<string>();
            foreach (FileNode file in files)
            {
                list.Add(Path.DirectorySeparatorChar + Path.Combine(file.Parent.GetExportPath(), file.Label));
            }
            return list;
        }

        private void listFiles_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The editors take a list of file names of the page as an internal drag.
            List<string> labels = new List<string>();
            foreach (FileNode file in SelectedFiles())
            {
                labels.Add(file.Label);
            }
            DataObject data = new DataObject();
            data.SetData(typeof(List<string>), labels);
            listFiles.DoDragDrop(data, DragDropEffects.Copy);
        }

        private void listFiles_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && CurrentTreeDirNode() != null)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void listFiles_DragDrop(object sender, DragEventArgs e)
        {
            DirectoryNode node = CurrentTreeDirNode();
            if (node != null && e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                AddFiles(node, (string[])e.Data.GetData(DataFormats.FileDrop));
            }
        }

        #endregion

        #region export

        /// <summary>
        /// Runs an export in the progress dialog, which starts it when it is shown.
        /// </summary>
        private void RunTask(BaseBackgroundTask task, bool autoClose)
        {
            using (ProgressDialog dlg = new ProgressDialog(task))
            {
                dlg.AutoClose = autoClose;
                dlg.ShowDialog(this);
            }
        }

        private void menuExportHtml_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.Description = menuExportHtml.Text.Replace("&", "");
            folderBrowserDialog.SelectedPath = _logic.ProjectData.ExportPath;
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                ExportHtml(folderBrowserDialog.SelectedPath);
            }
        }

        /// <summary>
        /// Exports the project as HTML website into the folder, which becomes its export path.
        /// </summary>
        internal void ExportHtml(string folder)
        {
            _logic.ProjectData.ExportPath = folder;
            _logic.SaveProject();
            RunTask(new HtmlExporter(true, true, _logic.ProjectData, folder), false);
        }

        private void menuExportChm_Click(object sender, EventArgs e)
        {
            saveChmDialog.FileName = _logic.ProjectData.ChmExportData.ExportFileName;
            if (saveChmDialog.ShowDialog(this) == DialogResult.OK)
            {
                ExportChm(saveChmDialog.FileName);
            }
        }

        /// <summary>
        /// Compiles the project into a CHM help file with the HTML help compiler.
        /// </summary>
        internal void ExportChm(string chmFile)
        {
            _logic.SaveProject();
            RunTask(new CHMExporter(true, true, _logic.ProjectData, chmFile), false);
        }

        private void menuExportFtp_Click(object sender, EventArgs e)
        {
            ShowFtpDialog(null);
        }

        /// <summary>
        /// The FTP dialog uploads the project when its button is clicked; given a list of files,
        /// it uploads those at once.
        /// </summary>
        private void ShowFtpDialog(List<string> files)
        {
            using (FTPDialog dlg = new FTPDialog(_logic))
            {
                if (files != null)
                {
                    dlg.ListFiles = files;
                    dlg.Shown += delegate { dlg.runUpload(true); };
                }
                dlg.ShowDialog(this);
            }
        }

        private void menuExportHelp_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.Description = menuExportHelp.Text.Replace("&", "");
            folderBrowserDialog.SelectedPath = _logic.ProjectData.HelpExporterData.ExportDir;
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                ExportHelpExplorer(folderBrowserDialog.SelectedPath);
            }
        }

        /// <summary>
        /// Exports the pages into the folder's "content" folder and adds the Help-Explorer with
        /// its settings.
        /// </summary>
        internal void ExportHelpExplorer(string folder)
        {
            _logic.ProjectData.HelpExporterData.ExportDir = folder;
            _logic.SaveProject();
            string content = Path.Combine(folder, "content");
            Directory.CreateDirectory(content);
            RunTask(new HtmlExporter(true, true, _logic.ProjectData, content), false);
            new HelpExporter().CreateHelpExport(folder);
        }

        #endregion

        #region extras

        private void menuSettings_Click(object sender, EventArgs e)
        {
            ShowSettingsDialog();
        }

        /// <summary>
        /// The settings dialog stores its OK into the project and the application settings; the
        /// project is saved then. A new language applies at the next start.
        /// </summary>
        private void ShowSettingsDialog()
        {
            using (GlobalSettingsDialog dlg = new GlobalSettingsDialog(_logic))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    _logic.SaveProject();
                }
            }
        }

        #endregion

        #region help

        private void menuRegister_Click(object sender, EventArgs e)
        {
            using (NagDialog dlg = new NagDialog())
            {
                dlg.ShowDialog(this);
            }
            ShowStatus("");
        }

        private void menuAbout_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, Consts.APPNAME + " " + Consts.VERSION + Environment.NewLine + KeyLogic.GetInstance().GetUserName(), AppResources.AboutBox_About, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion
    }
}
