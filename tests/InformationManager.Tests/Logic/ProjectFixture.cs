using System;
using System.IO;
using InformationManagerLogic;
using InformationManagerLogic.Model;
using Xunit;

// Mono's WinForms and libgdiplus crash when forms of several test classes draw at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InformationManager.Tests.Logic
{
    /// <summary>
    /// ProjectLogic is one instance per process: every test class that opens projects through it
    /// belongs to this collection, which runs alone.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class ProjectLogicCollection
    {
        public const string Name = "ProjectLogic";
    }

    /// <summary>
    /// The editor the main window hands to ProjectLogic, reduced to a text field.
    /// </summary>
    public class TextEditor : IEditor
    {
        public string Text = "";

        public string GetEditorContent() { return Text; }

        public void SetEditorContent(string content) { Text = content; }
    }

    /// <summary>
    /// A new project in its own temp folder, made as the program makes one.
    /// </summary>
    public sealed class TempProject : IDisposable
    {
        public readonly string Root;
        public readonly string File;
        public readonly ProjectLogic Logic = ProjectLogic.Instance;
        public readonly TextEditor Editor = new TextEditor();

        public TempProject()
        {
            AppSettings.Lang = "en";
            Root = Path.Combine(Path.GetTempPath(), "imtest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            File = Path.Combine(Root, "Site" + Consts.PROJECT_FILE_EXT);
            Logic.Editor = Editor;
            Logic.NewProject(File);
            File = Path.Combine(Root, "Site", "Site" + Consts.PROJECT_FILE_EXT);
        }

        public ProjectData Data { get { return Logic.ProjectData; } }

        public string Folder(params string[] parts)
        {
            return Path.Combine(Data.ProjectPath, Path.Combine(parts));
        }

        public DirectoryNode Page(string label)
        {
            return Find(Data.Root, label);
        }

        private static DirectoryNode Find(DirectoryNode node, string label)
        {
            if (node.Label == label) return node;
            foreach (DirectoryNode child in node.Children)
            {
                DirectoryNode found = Find(child, label);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// A page as the main window adds one: folder below the parent, then a refresh.
        /// </summary>
        public DirectoryNode AddPage(DirectoryNode parent, string name)
        {
            Logic.CreateNode(parent, name);
            Logic.RefreshProject(true);
            return Page(name);
        }

        public void Dispose()
        {
            Logic.Editor = null;
            try { Directory.Delete(Root, true); } catch { }
        }
    }

    /// <summary>
    /// A per-user file the program may overwrite, put back as it was when disposed.
    /// </summary>
    public sealed class KeptUserFile : IDisposable
    {
        // The per-user folder under LocalApplicationData that the settings migration of the
        // main program copies to.
        public const string APP_FOLDER = "CaldeRa";

        private readonly string _file;
        private readonly byte[] _before;

        public KeptUserFile(string fileName)
        {
            _file = Path.Combine(GlobalFunctions.GetAppDataPath(APP_FOLDER), fileName);
            _before = System.IO.File.Exists(_file) ? System.IO.File.ReadAllBytes(_file) : null;
        }

        public void Dispose()
        {
            if (_before != null) System.IO.File.WriteAllBytes(_file, _before);
            else if (System.IO.File.Exists(_file)) System.IO.File.Delete(_file);
        }
    }
}
