namespace InformationManagerWin
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpenProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileRecent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuArchive = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNewPage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRenamePage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeletePage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCutPage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCopyPage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPastePage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileRename = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileCopyTo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileInsertLink = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportHtml = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportChm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportFtp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExtras = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxNewPage = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxRenamePage = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxDeletePage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ctxCutPage = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxCopyPage = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxPastePage = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxFileAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxFileRename = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxFileDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxFileCopyTo = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxFileInsertLink = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxFileUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusWords = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.splitProject = new System.Windows.Forms.SplitContainer();
            this.treeProject = new System.Windows.Forms.TreeView();
            this.listFiles = new System.Windows.Forms.ListView();
            this.panelEditor = new System.Windows.Forms.Panel();
            this.timerDiskSync = new System.Windows.Forms.Timer(this.components);
            this.openProjectDialog = new System.Windows.Forms.OpenFileDialog();
            this.newProjectDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveZipDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveChmDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFilesDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.menuStrip.SuspendLayout();
            this.contextMenuTree.SuspendLayout();
            this.contextMenuFiles.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitProject)).BeginInit();
            this.splitProject.Panel1.SuspendLayout();
            this.splitProject.Panel2.SuspendLayout();
            this.splitProject.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuPage,
            this.menuFiles,
            this.menuExport,
            this.menuExtras,
            this.menuHelp});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNewProject,
            this.menuOpenProject,
            this.menuFileRecent,
            this.toolStripSeparator1,
            this.menuSave,
            this.menuArchive,
            this.toolStripSeparator2,
            this.menuExit});
            this.menuFile.Name = "menuFile";
            resources.ApplyResources(this.menuFile, "menuFile");
            // 
            // menuNewProject
            // 
            this.menuNewProject.Name = "menuNewProject";
            this.menuNewProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            resources.ApplyResources(this.menuNewProject, "menuNewProject");
            this.menuNewProject.Click += new System.EventHandler(this.menuNewProject_Click);
            // 
            // menuOpenProject
            // 
            this.menuOpenProject.Name = "menuOpenProject";
            this.menuOpenProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            resources.ApplyResources(this.menuOpenProject, "menuOpenProject");
            this.menuOpenProject.Click += new System.EventHandler(this.menuOpenProject_Click);
            // 
            // menuFileRecent
            // 
            this.menuFileRecent.Name = "menuFileRecent";
            resources.ApplyResources(this.menuFileRecent, "menuFileRecent");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // menuSave
            // 
            this.menuSave.Name = "menuSave";
            this.menuSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            resources.ApplyResources(this.menuSave, "menuSave");
            this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
            // 
            // menuArchive
            // 
            this.menuArchive.Name = "menuArchive";
            resources.ApplyResources(this.menuArchive, "menuArchive");
            this.menuArchive.Click += new System.EventHandler(this.menuArchive_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            resources.ApplyResources(this.menuExit, "menuExit");
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuPage
            // 
            this.menuPage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNewPage,
            this.menuRenamePage,
            this.menuDeletePage,
            this.toolStripSeparator3,
            this.menuCutPage,
            this.menuCopyPage,
            this.menuPastePage,
            this.menuMoveUp,
            this.menuMoveDown});
            this.menuPage.Name = "menuPage";
            resources.ApplyResources(this.menuPage, "menuPage");
            // 
            // menuNewPage
            // 
            this.menuNewPage.Name = "menuNewPage";
            resources.ApplyResources(this.menuNewPage, "menuNewPage");
            this.menuNewPage.Click += new System.EventHandler(this.menuNewPage_Click);
            // 
            // menuRenamePage
            // 
            this.menuRenamePage.Name = "menuRenamePage";
            resources.ApplyResources(this.menuRenamePage, "menuRenamePage");
            this.menuRenamePage.Click += new System.EventHandler(this.menuRenamePage_Click);
            // 
            // menuDeletePage
            // 
            this.menuDeletePage.Name = "menuDeletePage";
            resources.ApplyResources(this.menuDeletePage, "menuDeletePage");
            this.menuDeletePage.Click += new System.EventHandler(this.menuDeletePage_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // menuCutPage
            // 
            this.menuCutPage.Name = "menuCutPage";
            resources.ApplyResources(this.menuCutPage, "menuCutPage");
            this.menuCutPage.Click += new System.EventHandler(this.menuCutPage_Click);
            // 
            // menuCopyPage
            // 
            this.menuCopyPage.Name = "menuCopyPage";
            resources.ApplyResources(this.menuCopyPage, "menuCopyPage");
            this.menuCopyPage.Click += new System.EventHandler(this.menuCopyPage_Click);
            // 
            // menuPastePage
            // 
            this.menuPastePage.Name = "menuPastePage";
            resources.ApplyResources(this.menuPastePage, "menuPastePage");
            this.menuPastePage.Click += new System.EventHandler(this.menuPastePage_Click);
            // 
            // menuMoveUp
            // 
            this.menuMoveUp.Name = "menuMoveUp";
            resources.ApplyResources(this.menuMoveUp, "menuMoveUp");
            this.menuMoveUp.Click += new System.EventHandler(this.menuMoveUp_Click);
            // 
            // menuMoveDown
            // 
            this.menuMoveDown.Name = "menuMoveDown";
            resources.ApplyResources(this.menuMoveDown, "menuMoveDown");
            this.menuMoveDown.Click += new System.EventHandler(this.menuMoveDown_Click);
            // 
            // menuFiles
            // 
            this.menuFiles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileOpen,
            this.menuFileAdd,
            this.menuFileRename,
            this.menuFileDelete,
            this.menuFileCopyTo,
            this.menuFileInsertLink,
            this.menuFileUpload});
            this.menuFiles.Name = "menuFiles";
            resources.ApplyResources(this.menuFiles, "menuFiles");
            // 
            // menuFileOpen
            // 
            this.menuFileOpen.Name = "menuFileOpen";
            resources.ApplyResources(this.menuFileOpen, "menuFileOpen");
            this.menuFileOpen.Click += new System.EventHandler(this.menuFileOpen_Click);
            // 
            // menuFileAdd
            // 
            this.menuFileAdd.Name = "menuFileAdd";
            resources.ApplyResources(this.menuFileAdd, "menuFileAdd");
            this.menuFileAdd.Click += new System.EventHandler(this.menuFileAdd_Click);
            // 
            // menuFileRename
            // 
            this.menuFileRename.Name = "menuFileRename";
            resources.ApplyResources(this.menuFileRename, "menuFileRename");
            this.menuFileRename.Click += new System.EventHandler(this.menuFileRename_Click);
            // 
            // menuFileDelete
            // 
            this.menuFileDelete.Name = "menuFileDelete";
            resources.ApplyResources(this.menuFileDelete, "menuFileDelete");
            this.menuFileDelete.Click += new System.EventHandler(this.menuFileDelete_Click);
            // 
            // menuFileCopyTo
            // 
            this.menuFileCopyTo.Name = "menuFileCopyTo";
            resources.ApplyResources(this.menuFileCopyTo, "menuFileCopyTo");
            this.menuFileCopyTo.Click += new System.EventHandler(this.menuFileCopyTo_Click);
            // 
            // menuFileInsertLink
            // 
            this.menuFileInsertLink.Name = "menuFileInsertLink";
            resources.ApplyResources(this.menuFileInsertLink, "menuFileInsertLink");
            this.menuFileInsertLink.Click += new System.EventHandler(this.menuFileInsertLink_Click);
            // 
            // menuFileUpload
            // 
            this.menuFileUpload.Name = "menuFileUpload";
            resources.ApplyResources(this.menuFileUpload, "menuFileUpload");
            this.menuFileUpload.Click += new System.EventHandler(this.menuFileUpload_Click);
            // 
            // menuExport
            // 
            this.menuExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExportHtml,
            this.menuExportChm,
            this.menuExportHelp,
            this.menuExportFtp});
            this.menuExport.Name = "menuExport";
            resources.ApplyResources(this.menuExport, "menuExport");
            // 
            // menuExportHtml
            // 
            this.menuExportHtml.Name = "menuExportHtml";
            resources.ApplyResources(this.menuExportHtml, "menuExportHtml");
            this.menuExportHtml.Click += new System.EventHandler(this.menuExportHtml_Click);
            // 
            // menuExportChm
            // 
            this.menuExportChm.Name = "menuExportChm";
            resources.ApplyResources(this.menuExportChm, "menuExportChm");
            this.menuExportChm.Click += new System.EventHandler(this.menuExportChm_Click);
            // 
            // menuExportHelp
            // 
            this.menuExportHelp.Name = "menuExportHelp";
            resources.ApplyResources(this.menuExportHelp, "menuExportHelp");
            this.menuExportHelp.Click += new System.EventHandler(this.menuExportHelp_Click);
            // 
            // menuExportFtp
            // 
            this.menuExportFtp.Name = "menuExportFtp";
            resources.ApplyResources(this.menuExportFtp, "menuExportFtp");
            this.menuExportFtp.Click += new System.EventHandler(this.menuExportFtp_Click);
            // 
            // menuExtras
            // 
            this.menuExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSettings});
            this.menuExtras.Name = "menuExtras";
            resources.ApplyResources(this.menuExtras, "menuExtras");
            // 
            // menuSettings
            // 
            this.menuSettings.Name = "menuSettings";
            resources.ApplyResources(this.menuSettings, "menuSettings");
            this.menuSettings.Click += new System.EventHandler(this.menuSettings_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRegister,
            this.menuAbout});
            this.menuHelp.Name = "menuHelp";
            resources.ApplyResources(this.menuHelp, "menuHelp");
            // 
            // menuRegister
            // 
            this.menuRegister.Name = "menuRegister";
            resources.ApplyResources(this.menuRegister, "menuRegister");
            this.menuRegister.Click += new System.EventHandler(this.menuRegister_Click);
            // 
            // menuAbout
            // 
            this.menuAbout.Name = "menuAbout";
            resources.ApplyResources(this.menuAbout, "menuAbout");
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // contextMenuTree
            // 
            this.contextMenuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxNewPage,
            this.ctxRenamePage,
            this.ctxDeletePage,
            this.toolStripSeparator4,
            this.ctxCutPage,
            this.ctxCopyPage,
            this.ctxPastePage});
            this.contextMenuTree.Name = "contextMenuTree";
            resources.ApplyResources(this.contextMenuTree, "contextMenuTree");
            // 
            // ctxNewPage
            // 
            this.ctxNewPage.Name = "ctxNewPage";
            resources.ApplyResources(this.ctxNewPage, "ctxNewPage");
            this.ctxNewPage.Click += new System.EventHandler(this.menuNewPage_Click);
            // 
            // ctxRenamePage
            // 
            this.ctxRenamePage.Name = "ctxRenamePage";
            resources.ApplyResources(this.ctxRenamePage, "ctxRenamePage");
            this.ctxRenamePage.Click += new System.EventHandler(this.menuRenamePage_Click);
            // 
            // ctxDeletePage
            // 
            this.ctxDeletePage.Name = "ctxDeletePage";
            resources.ApplyResources(this.ctxDeletePage, "ctxDeletePage");
            this.ctxDeletePage.Click += new System.EventHandler(this.menuDeletePage_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // ctxCutPage
            // 
            this.ctxCutPage.Name = "ctxCutPage";
            resources.ApplyResources(this.ctxCutPage, "ctxCutPage");
            this.ctxCutPage.Click += new System.EventHandler(this.menuCutPage_Click);
            // 
            // ctxCopyPage
            // 
            this.ctxCopyPage.Name = "ctxCopyPage";
            resources.ApplyResources(this.ctxCopyPage, "ctxCopyPage");
            this.ctxCopyPage.Click += new System.EventHandler(this.menuCopyPage_Click);
            // 
            // ctxPastePage
            // 
            this.ctxPastePage.Name = "ctxPastePage";
            resources.ApplyResources(this.ctxPastePage, "ctxPastePage");
            this.ctxPastePage.Click += new System.EventHandler(this.menuPastePage_Click);
            // 
            // contextMenuFiles
            // 
            this.contextMenuFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxFileOpen,
            this.ctxFileAdd,
            this.ctxFileRename,
            this.ctxFileDelete,
            this.ctxFileCopyTo,
            this.ctxFileInsertLink,
            this.ctxFileUpload});
            this.contextMenuFiles.Name = "contextMenuFiles";
            resources.ApplyResources(this.contextMenuFiles, "contextMenuFiles");
            // 
            // ctxFileOpen
            // 
            this.ctxFileOpen.Name = "ctxFileOpen";
            resources.ApplyResources(this.ctxFileOpen, "ctxFileOpen");
            this.ctxFileOpen.Click += new System.EventHandler(this.menuFileOpen_Click);
            // 
            // ctxFileAdd
            // 
            this.ctxFileAdd.Name = "ctxFileAdd";
            resources.ApplyResources(this.ctxFileAdd, "ctxFileAdd");
            this.ctxFileAdd.Click += new System.EventHandler(this.menuFileAdd_Click);
            // 
            // ctxFileRename
            // 
            this.ctxFileRename.Name = "ctxFileRename";
            resources.ApplyResources(this.ctxFileRename, "ctxFileRename");
            this.ctxFileRename.Click += new System.EventHandler(this.menuFileRename_Click);
            // 
            // ctxFileDelete
            // 
            this.ctxFileDelete.Name = "ctxFileDelete";
            resources.ApplyResources(this.ctxFileDelete, "ctxFileDelete");
            this.ctxFileDelete.Click += new System.EventHandler(this.menuFileDelete_Click);
            // 
            // ctxFileCopyTo
            // 
            this.ctxFileCopyTo.Name = "ctxFileCopyTo";
            resources.ApplyResources(this.ctxFileCopyTo, "ctxFileCopyTo");
            this.ctxFileCopyTo.Click += new System.EventHandler(this.menuFileCopyTo_Click);
            // 
            // ctxFileInsertLink
            // 
            this.ctxFileInsertLink.Name = "ctxFileInsertLink";
            resources.ApplyResources(this.ctxFileInsertLink, "ctxFileInsertLink");
            this.ctxFileInsertLink.Click += new System.EventHandler(this.menuFileInsertLink_Click);
            // 
            // ctxFileUpload
            // 
            this.ctxFileUpload.Name = "ctxFileUpload";
            resources.ApplyResources(this.ctxFileUpload, "ctxFileUpload");
            this.ctxFileUpload.Click += new System.EventHandler(this.menuFileUpload_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusWords});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            resources.ApplyResources(this.statusInfo, "statusInfo");
            // 
            // statusWords
            // 
            this.statusWords.Name = "statusWords";
            resources.ApplyResources(this.statusWords, "statusWords");
            // 
            // splitMain
            // 
            resources.ApplyResources(this.splitMain, "splitMain");
            this.splitMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.splitProject);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.panelEditor);
            // 
            // splitProject
            // 
            resources.ApplyResources(this.splitProject, "splitProject");
            this.splitProject.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitProject.Name = "splitProject";
            // 
            // splitProject.Panel1
            // 
            this.splitProject.Panel1.Controls.Add(this.treeProject);
            // 
            // splitProject.Panel2
            // 
            this.splitProject.Panel2.Controls.Add(this.listFiles);
            // 
            // treeProject
            // 
            this.treeProject.AllowDrop = true;
            resources.ApplyResources(this.treeProject, "treeProject");
            this.treeProject.HideSelection = false;
            this.treeProject.Name = "treeProject";
            this.treeProject.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeProject_AfterCollapse);
            this.treeProject.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeProject_AfterExpand);
            this.treeProject.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeProject_ItemDrag);
            this.treeProject.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeProject_AfterSelect);
            this.treeProject.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeProject_NodeMouseClick);
            this.treeProject.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeProject_DragDrop);
            this.treeProject.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeProject_DragOver);
            this.treeProject.DragOver += new System.Windows.Forms.DragEventHandler(this.treeProject_DragOver);
            this.treeProject.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeProject_KeyDown);
            // 
            // listFiles
            // 
            this.listFiles.AllowDrop = true;
            this.listFiles.ContextMenuStrip = this.contextMenuFiles;
            resources.ApplyResources(this.listFiles, "listFiles");
            this.listFiles.HideSelection = false;
            this.listFiles.Name = "listFiles";
            this.listFiles.UseCompatibleStateImageBehavior = false;
            this.listFiles.View = System.Windows.Forms.View.List;
            this.listFiles.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listFiles_ItemDrag);
            this.listFiles.SelectedIndexChanged += new System.EventHandler(this.listFiles_SelectedIndexChanged);
            this.listFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.listFiles_DragDrop);
            this.listFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.listFiles_DragEnter);
            this.listFiles.DoubleClick += new System.EventHandler(this.listFiles_DoubleClick);
            // 
            // panelEditor
            // 
            resources.ApplyResources(this.panelEditor, "panelEditor");
            this.panelEditor.Name = "panelEditor";
            // 
            // timerDiskSync
            // 
            this.timerDiskSync.Interval = 400;
            this.timerDiskSync.Tick += new System.EventHandler(this.timerDiskSync_Tick);
            // 
            // openFilesDialog
            // 
            this.openFilesDialog.Multiselect = true;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.contextMenuTree.ResumeLayout(false);
            this.contextMenuFiles.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
            this.splitMain.ResumeLayout(false);
            this.splitProject.Panel1.ResumeLayout(false);
            this.splitProject.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitProject)).EndInit();
            this.splitProject.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuNewProject;
        private System.Windows.Forms.ToolStripMenuItem menuOpenProject;
        private System.Windows.Forms.ToolStripMenuItem menuFileRecent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuSave;
        private System.Windows.Forms.ToolStripMenuItem menuArchive;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.ToolStripMenuItem menuPage;
        private System.Windows.Forms.ToolStripMenuItem menuNewPage;
        private System.Windows.Forms.ToolStripMenuItem menuRenamePage;
        private System.Windows.Forms.ToolStripMenuItem menuDeletePage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuCutPage;
        private System.Windows.Forms.ToolStripMenuItem menuCopyPage;
        private System.Windows.Forms.ToolStripMenuItem menuPastePage;
        private System.Windows.Forms.ToolStripMenuItem menuMoveUp;
        private System.Windows.Forms.ToolStripMenuItem menuMoveDown;
        private System.Windows.Forms.ToolStripMenuItem menuFiles;
        private System.Windows.Forms.ToolStripMenuItem menuFileOpen;
        private System.Windows.Forms.ToolStripMenuItem menuFileAdd;
        private System.Windows.Forms.ToolStripMenuItem menuFileRename;
        private System.Windows.Forms.ToolStripMenuItem menuFileDelete;
        private System.Windows.Forms.ToolStripMenuItem menuFileCopyTo;
        private System.Windows.Forms.ToolStripMenuItem menuFileInsertLink;
        private System.Windows.Forms.ToolStripMenuItem menuFileUpload;
        private System.Windows.Forms.ToolStripMenuItem menuExport;
        private System.Windows.Forms.ToolStripMenuItem menuExportHtml;
        private System.Windows.Forms.ToolStripMenuItem menuExportChm;
        private System.Windows.Forms.ToolStripMenuItem menuExportHelp;
        private System.Windows.Forms.ToolStripMenuItem menuExportFtp;
        private System.Windows.Forms.ToolStripMenuItem menuExtras;
        private System.Windows.Forms.ToolStripMenuItem menuSettings;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuRegister;
        private System.Windows.Forms.ToolStripMenuItem menuAbout;
        private System.Windows.Forms.ContextMenuStrip contextMenuTree;
        private System.Windows.Forms.ToolStripMenuItem ctxNewPage;
        private System.Windows.Forms.ToolStripMenuItem ctxRenamePage;
        private System.Windows.Forms.ToolStripMenuItem ctxDeletePage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem ctxCutPage;
        private System.Windows.Forms.ToolStripMenuItem ctxCopyPage;
        private System.Windows.Forms.ToolStripMenuItem ctxPastePage;
        private System.Windows.Forms.ContextMenuStrip contextMenuFiles;
        private System.Windows.Forms.ToolStripMenuItem ctxFileOpen;
        private System.Windows.Forms.ToolStripMenuItem ctxFileAdd;
        private System.Windows.Forms.ToolStripMenuItem ctxFileRename;
        private System.Windows.Forms.ToolStripMenuItem ctxFileDelete;
        private System.Windows.Forms.ToolStripMenuItem ctxFileCopyTo;
        private System.Windows.Forms.ToolStripMenuItem ctxFileInsertLink;
        private System.Windows.Forms.ToolStripMenuItem ctxFileUpload;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel statusWords;
        private System.Windows.Forms.SplitContainer splitMain;
        private System.Windows.Forms.SplitContainer splitProject;
        private System.Windows.Forms.TreeView treeProject;
        private System.Windows.Forms.ListView listFiles;
        private System.Windows.Forms.Panel panelEditor;
        private System.Windows.Forms.Timer timerDiskSync;
        private System.Windows.Forms.OpenFileDialog openProjectDialog;
        private System.Windows.Forms.SaveFileDialog newProjectDialog;
        private System.Windows.Forms.SaveFileDialog saveZipDialog;
        private System.Windows.Forms.SaveFileDialog saveChmDialog;
        private System.Windows.Forms.OpenFileDialog openFilesDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
