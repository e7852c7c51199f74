/*
 * Central project controller, reached through a lazily created singleton. It loads, creates, saves
 * and refreshes a project, tracks the selected node and runs file operations on node folders.
 * ProjectData is the shared state, and changes are announced to its observers as Notification
 * values. A FileSystemWatcher on the project folder turns disk changes into notifications.
 * Switching or clearing the selection first saves the editor's text into the selected node's
 * index.md, which needs Editor to be set. Previews go through the same macro, Markdown and
 * placeholder steps as export, but use a temp folder and their own template.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using InformationManagerLogic.Model;
using InformationManagerLogic.Model.Template;
using InformationManagerLogic.ExtensionMethods;
using Utils.Observer;
using InformationManagerLogic.DesignConfigLogic;
using DALogic;
using InformationManagerLogic.FileOperations;
using System.Diagnostics;

namespace InformationManagerLogic
{
    public class ProjectLogic
    {
        #region member

        private ProjectData _projectData;
        /// <summary>
        /// Set only by LoadDefaults.
        /// </summary>
        private PlaceholderLogic _placeholderLogic;

        private IEditor _editor;

        /// <summary>
        /// Watches the project folder; it is replaced on each LoadProject.
        /// </summary>
        private FileSystemWatcher _watcher;

        /// <summary>
        /// Created on the first read of Instance.
        /// </summary>
        static ProjectLogic _instance;

        #endregion

        #region properties

        public IEditor Editor { get { return _editor; } set { _editor = value; } }

        public InformationManagerLogic.Model.ProjectData ProjectData { get { return _projectData; } set { _projectData = value; } }

        #endregion

        #region update

        /// <summary>
        /// Starts updater.exe from the application folder, if present, with "updater.ini" and a
        /// language name, and does not wait for it. "en" gives English, and every other setting
        /// gives Deutsch.
        /// </summary>
        public void RunUpdater()
        {
            string path = GlobalFunctions.GetApplicationPath();
            path = Path.Combine(path, "updater.exe");

            if (File.Exists(path))
            {
                String lang = "Deutsch";
                if (AppSettings.Lang == "de")
                {
                    lang = "Deutsch";

                }

                if (AppSettings.Lang == "en")
                {
                    lang = "English";
                }

                Process p = new Process();
                p.StartInfo.FileName = path;
                p.StartInfo.Arguments = "updater.ini " + lang;
                p.Start();
            }
        }

        #endregion

        #region Singelton-Realisierung

        /// <summary>
        /// Private, so Instance is the only way to get the object; Init creates the first
        /// ProjectData.
        /// </summary>
        private ProjectLogic()
        {
            Init();
        }

        public static ProjectLogic Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ProjectLogic();
                }
                return _instance;
            }
        }

        #endregion

        #region project logic

        public void LoadProject(String fileName)
        {
            // Init resets the existing ProjectData object instead of replacing it, so holders of
            // that reference keep seeing the loaded project.
            Init();

            LoadProjectLogic loader = new LoadProjectLogic();

            loader.Load(fileName, _projectData);

            // Syncs the loaded tree with the disk without a notification; the single
            // ProjectChanged below covers both steps.
            RefreshProject(false);

            _projectData.NotifyObservers(new Notification(Notification.Type.ProjectChanged, null));

            // A new watcher is created on every load; the earlier one is disposed first so it
            // stops raising events.
            if (_watcher != null)
                _watcher.Dispose();
            _watcher = new FileSystemWatcher();

            _watcher.IncludeSubdirectories = true;
            _watcher.Path = _projectData.ProjectPath;
            // LastWrite makes file edits count, as well as created, deleted and renamed entries.
            _watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite;
            _watcher.Changed += new FileSystemEventHandler(OnChanged);
            _watcher.Created += new FileSystemEventHandler(OnChanged);
            _watcher.Deleted += new FileSystemEventHandler(OnChanged);
            _watcher.Renamed += new RenamedEventHandler(OnRenamed);
            // FileSystemWatcher raises its events on thread-pool threads, so these notifications
            // reach observers off the UI thread.
            _watcher.EnableRaisingEvents = true;
        }


        /// <summary>
        /// Reads the folder tree from disk and merges it into the existing Root with TreeSync, so
        /// the in-memory tree follows the disk.
        /// </summary>
        public void RefreshProject(Boolean notify)
        {
            FolderReader folderReader = new FolderReader();

            DirectoryNode filesystemTree = folderReader.DirSearch(_projectData.ProjectPath);

            TreeSync.Synchronize(_projectData.Root, filesystemTree);

            if (notify)
                _projectData.NotifyObservers(new Notification(Notification.Type.RefeshProjectView, null));
        }

        /// <summary>
        /// fileName C:\x\Site.ext gives the folder C:\x\Site and the project file
        /// C:\x\Site\Site.ext. The project is filled from template "1", saved and then loaded, and
        /// loading sets up the watcher.
        /// </summary>
        public void NewProject(String fileName)
        {
            String path = GetFolderPath(fileName);
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            path = Path.Combine(path, Path.GetFileName(fileName));

            Init();
            LoadDefaults("1");
            SaveProject(path);

            LoadProject(path);
        }

        /// <summary>
        /// Reads template.html and additional.css from html_template\&lt;template&gt; under the
        /// application path, then adds every placeholder PlaceholderLogic returns.
        /// </summary>
        private void LoadDefaults(String template)
        {

            _projectData.Design.Template = LoadTemplateHtml(template);
            _projectData.Design.CSS = LoadTemplateCSS(template);

            _placeholderLogic = new PlaceholderLogic();

            foreach (PlaceholderData placeholder in _placeholderLogic.GetAllPlaceHolders())
            {
                _projectData.Design.Placeholders.Add(placeholder);
            }
        }

        public String GetFolderPath(String fileName)
        {
            // Example: C:\x\Site.ext gives C:\x plus "Site", which is C:\x\Site.
            String path = Path.GetDirectoryName(fileName);
            String folderName = Path.GetFileNameWithoutExtension(fileName);
            path = Path.Combine(path, folderName);
            return path;
        }

        private void Init()
        {
            // First call creates ProjectData; later calls reset the same object. Cut, copy and
            // paste state is reset each time.
            if (_projectData == null)
            {
                _projectData = new ProjectData();
            }
            else
            {
                _projectData.Init();
            }


            TreeCutCopyPaste.Init();
        }

        #region file events

        private void OnRenamed(object sender, RenamedEventArgs e)
        {
            // Every watcher event, whatever its kind, becomes the same RenameOnDisk notification
            // with no payload.
            _projectData.NotifyObservers(new Notification(Notification.Type.RenameOnDisk, null));
        }

        private void OnChanged(object source, FileSystemEventArgs e)
        {
            _projectData.NotifyObservers(new Notification(Notification.Type.RenameOnDisk, null));
        }

        #endregion

        public void SaveProject(String fileName)
        {
            // An empty name does nothing.
            if (fileName == "")
                return;

            SaveProjectLogic saver = new SaveProjectLogic();

            // Order: project file first, then the editor's text into the selected node, then Dirty
            // is cleared and SaveProject is sent.
            saver.Save(fileName, _projectData);

            if (_editor != null)
            {
                String content = _editor.GetEditorContent();
                SaveSelectedNode(content);
            }
            
            _projectData.Dirty = false;

            _projectData.NotifyObservers(new Notification(Notification.Type.SaveProject, null));
        }

        /// <summary>
        /// Saves under the file name stored in ProjectData.
        /// </summary>
        public void SaveProject()
        {
            SaveProject(_projectData.ProjectFileName);
        }

        /// <summary>
        /// Writes content to the selected node's index.md, then lets the node save its own data;
        /// does nothing without a selection.
        /// </summary>
        public void SaveSelectedNode(String content)
        {
            if (_projectData.SelectedNode != null)
            {
                String location = TreeHelper.GetFullPathForNode(_projectData.SelectedNode, "index.md");

                FileSystem.SaveTextFile(location, content);

                _projectData.SelectedNode.Save();
            }
        }

        public void DeleteDirectoryNode(DirectoryNode node)
        {

            // Unselecting first saves the editor text and clears the selection, so it cannot point
            // at the deleted folder.
            UnselectNode();

            FileSystem.DeleteFolder(node);
        }

        /// <summary>
        /// Each call empties the shared if_temp folder first, so only the newest preview remains. A
        /// GUID subfolder keeps its name unique. Text of the HTML editor (OnlineEditor) is not
        /// converted from Markdown.
        /// </summary>
        public String GeneratePreview(String content, NodeSettings.EditorType editorType)
        {
            String p = FileSystem.GetTempFolder();

            p = Path.Combine(p, "if_temp");
            FileSystem.CleanFolder(p);

            String dummy = System.Guid.NewGuid().ToString();
            p = Path.Combine(p, dummy);

            Directory.CreateDirectory(p);

            // Bootstrap files are copied next to the preview page so it can reference them
            // locally.
            InformationManagerLogic.Export.ExportHelper.CopyBootstrapToFolder(p);

            if (_projectData.SelectedNode != null)
            {
                String sourcePath = TreeHelper.GetFullPathForNode(_projectData.SelectedNode);
                List<FileNode> files = TreeHelper.GetFilesForNode(_projectData.SelectedNode, true);

                foreach (FileNode file in files)
                {
                    String shortFilename = file.Label;

                    String fileNameSource = Path.Combine(sourcePath, shortFilename);
                    String fileNameDest = Path.Combine(p, shortFilename);


                    // File.Copy does not overwrite, but the GUID folder is new on every call.
                    File.Copy(fileNameSource, fileNameDest);
                }
            }

            // The preview uses the application's preview.html, not the project's design template.
            String templateContent = FileSystem.LoadTextFile(Path.Combine(Path.Combine(FileSystem.GetApplicationPath(), "html_template"), "preview.html"));
            String filename = Path.Combine(p, "if_preview.html");

            StringBuilder word = new StringBuilder(content);
            InformationManagerLogic.Export.Macro.MacroProcessor macroProcessor = new InformationManagerLogic.Export.Macro.MacroProcessor();
            // Same two-pass order as MarkdownGenerator: preprocess true before conversion, false
            // after.
            macroProcessor.Process(ref word, _projectData.SelectedNode, true);
            content = word.ToString();


            MarkdownDeep.Markdown markdown = new MarkdownDeep.Markdown();
            markdown.ExtraMode = true;
            markdown.SafeMode = false;
            markdown.MarkdownInHtml = true;

            if (editorType != NodeSettings.EditorType.OnlineEditor)
                content = markdown.Transform(content);

            word = new StringBuilder(content);
            macroProcessor.Process(ref word, _projectData.SelectedNode, false);
            content = word.ToString();

            // Placeholders are filled before the content goes into preview.html, so markers in
            // preview.html itself are left unchanged.
            content = MarkdownGenerator.InsertPlaceHolders(content);

            templateContent = templateContent.Replace("<!-- content -->", content);

            FileSystem.SaveTextFile(filename, templateContent);

            // Full path of the written preview page.
            return filename;
        }
        /// <summary>
        /// Copies res\default_&lt;lang&gt;, e.g. default_en, into the project folder and ignores
        /// any copy error. It then returns the text of index.md read from the application's copy,
        /// not the project's.
        /// </summary>
        public String CreateInitialTemplate()
        {
           String p = ProjectData.ProjectPath;

           String appPath = FileSystem.GetApplicationPath();
           appPath = Path.Combine(appPath, "res");
           appPath = Path.Combine(appPath, "default_" + AppSettings.Lang);

           try
           {
               FileSystem.CopyDirectory(appPath, p);
           }
           catch
           {                
           }


           appPath = Path.Combine(appPath, "index.md");

            return File.ReadAllText(appPath);
        }


        public void SelectNode(ref DirectoryNode node)
        {

            // The outgoing node's editor text is saved before switching, so unsaved edits follow
            // the old node.
            if (_projectData.SelectedNode != null)
            {
                String content = _editor.GetEditorContent();
                SaveSelectedNode(content);
            }

            // The new node's index.md is read before the selection changes and travels as the
            // NodeLoaded payload.
            String c = FileSystem.LoadTextFile(TreeHelper.GetFullPathForNode(node, "index.md"));

            _projectData.SelectedNode = node;
            _projectData.SelectedNode.Load();

            _projectData.NotifyObservers(new Notification(Notification.Type.NodeLoaded, c));
        }

        public void UnselectNode()
        {
            
            // Without a selection nothing is saved, but NoneSelected is sent either way.
            if(_projectData.SelectedNode != null)
            {
                String content = _editor.GetEditorContent();
                SaveSelectedNode(content);
            }

            _projectData.SelectedNode = null;
            _projectData.NotifyObservers(new Notification(Notification.Type.NoneSelected, null));
        }

        public void OpenFile(FileNode node)
        {
            String location = TreeHelper.GetFullPathForNode(node);

            // Missing files are ignored; existing ones are handed to Process.Start.
            if(File.Exists(location))
            {
                System.Diagnostics.Process.Start(location);
            }
        }

        public String LoadTemplateHtml(String name)
        {
            // Path: application folder\html_template\<name>\template.html.
            return FileSystem.LoadTextFile(Path.Combine(Path.Combine(Path.Combine(FileSystem.GetApplicationPath(), "html_template"), name), "template.html"));
        }

        public String LoadTemplateCSS(String name)
        {
            // Path: application folder\html_template\<name>\additional.css.
            return FileSystem.LoadTextFile(Path.Combine(Path.Combine(Path.Combine(FileSystem.GetApplicationPath(), "html_template"), name), "additional.css"));
        }

        public void HandleOpenFile()
        {
            // The first element is the program itself, so args[1] is the first user argument; an
            // existing file passed there is loaded as a project.
            String[] args = Environment.GetCommandLineArgs();

            if (args.Length >= 2)
            {
                String f = args[1];

                if (File.Exists(f))
                {
                    LoadProject(f);
                }
            }
        }

        /// <summary>
        /// Copies into the node's folder, sends RenameOnDisk, and returns only the file name part
        /// of the path CopyFileToNodeFolder reports.
        /// </summary>
        public String AddFile(DirectoryNode node, String fileName, bool overwrite)
        {
            String copiedFile = FileSystem.CopyFileToNodeFolder(node, fileName, overwrite);

            Instance.ProjectData.NotifyObservers(new Notification(Notification.Type.RenameOnDisk, null));

            return Path.GetFileName(copiedFile);
        }

        public String AddFile(String fileName, bool overwrite)
        {
            // The selected-node overloads return "" when nothing is selected.
            if (ProjectData.SelectedNode != null)
            {
                return Path.GetFileName(AddFile(ProjectData.SelectedNode, fileName, overwrite));
            }

            return "";
        }

        public String AddFile(String fileName, String targetName, bool overwrite)
        {
            if (ProjectData.SelectedNode != null)
            {
                return Path.GetFileName(AddFile(ProjectData.SelectedNode, fileName, targetName, overwrite));
            }

            return "";
        }

        /// <summary>
        /// Same as the overload without targetName, but passes targetName on to
        /// CopyFileToNodeFolder.
        /// </summary>
        public String AddFile(DirectoryNode node, String fileName, String targetName, bool overwrite)
        {
            String copiedFile = FileSystem.CopyFileToNodeFolder(node, fileName, targetName, overwrite);

            Instance.ProjectData.NotifyObservers(new Notification(Notification.Type.RenameOnDisk, null));

            return Path.GetFileName(copiedFile);
        }


        public void CreateNode(DirectoryNode node, String result)
        {
            FileSystem.CreateFolder(node, result);
        }


        /// <summary>
        /// Copies src's folder into target's folder under its own name. If that name is taken,
        /// GetNextAvailableFolderName supplies another one. A move is a copy followed by deleting
        /// the source.
        /// </summary>
        public void CopyNode(DirectoryNode src, DirectoryNode target, bool move)
        {

            // Saves the editor text and clears the selection before any folders change.
            UnselectNode();
            String sourcePath = TreeHelper.GetFullPathForNode(src);
            String targetPath = TreeHelper.GetFullPathForNode(target);
            String name = Path.GetFileName(sourcePath);

            targetPath = Path.Combine(targetPath, name);

            if (Directory.Exists(targetPath))
            {
                targetPath = FileSystem.GetNextAvailableFolderName(targetPath);
            }

            FileSystem.CopyDirectory(sourcePath, targetPath);

            if (move == true)
            {
                DeleteDirectoryNode(src);
            }

        }

        public void RenameNode(DirectoryNode folder, String newName)
        {
            UnselectNode();
            
            String sourcePath = TreeHelper.GetFullPathForNode(folder);
            DirectoryInfo sourceInfo = new DirectoryInfo(sourcePath);

            // The new folder stays beside the old one under the same parent.
            String targetPath = Path.Combine(sourceInfo.Parent.FullName, newName);
           
            String dummyName = String.Format("{0}", Guid.NewGuid());
            String dummyPath = Path.Combine(sourceInfo.Parent.FullName, dummyName);


            DirectoryNode parent = TreeHelper.GetNode(folder.Parent.Id);
            int index = parent.Children.IndexOf(folder);


            // Going through a unique GUID-named folder means neither move has equal source and
            // target, even when newName differs only in letter case.
            Directory.Move(sourcePath, dummyPath);
            Directory.Move(dummyPath, targetPath);


            // Only the parent id and new label are stored in RenameData; the tree itself is not
            // changed here.
            ProjectData.RenameData.ParentID = parent.Id;
            ProjectData.RenameData.NodeLabel = newName;
        }

        public void Archive(String targetFileName)
        {
            String sourceDirectory = _projectData.ProjectPath;
            ICSharpCode.SharpZipLib.Zip.FastZip archiver = new ICSharpCode.SharpZipLib.Zip.FastZip();
            
            // recurse true with no filter zips the whole project folder, subfolders included.
            archiver.CreateZip(targetFileName, sourceDirectory, true, null);
        }

        /// <summary>
        /// Finds the selected node's index among current's parent's children. Index 0, or -1 when
        /// not found, returns false; otherwise the node swaps with its previous sibling.
        /// </summary>
        public Boolean MoveSelectedElementUp(DirectoryNode current)
        {
            if(_projectData.SelectedNode != null)
            {
                DirectoryNode parent = current.Parent;

                if(parent != null)
                {
                    int index = parent.Children.IndexOf(_projectData.SelectedNode);

                    if(index > 0)
                    {
                        parent.Children.Swap(index, index - 1);
                        _projectData.NotifyObservers(new Notification(Notification.Type.NodeMoved, null));
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Swaps the selected node with its next sibling; the last child returns false.
        /// </summary>
        public Boolean MoveSelectedElementDown(DirectoryNode current)
        {
            if (_projectData.SelectedNode != null)
            {
                DirectoryNode parent = current.Parent;

                if (parent != null)
                {
                    int index = parent.Children.IndexOf(_projectData.SelectedNode);

                    if (index < parent.Children.Count - 1)
                    {
                        parent.Children.Swap(index, index + 1);
                        _projectData.NotifyObservers(new Notification(Notification.Type.NodeMoved, null));
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// index counts after removal: children A,B,C with A moved to 2 become B,C,A.
        /// </summary>
        public Boolean MoveNodeToIndex(DirectoryNode current, int index)
        {
            DirectoryNode parent = current.Parent;

            if (parent != null)
            {
                 parent.Children.Remove(current);
                 parent.Children.Insert(index, current);

                 // Selecting saves the previously selected node's text and loads this node before
                 // the three notifications below.
                 SelectNode(ref current);

                _projectData.NotifyObservers(new Notification(Notification.Type.RefeshProjectView, null));
                _projectData.NotifyObservers(new Notification(Notification.Type.NodeMoved, null));
                _projectData.NotifyObservers(new Notification(Notification.Type.NodeSelected, null));

                 return true;
             }
            return false;
        }


        #endregion
    }
}
