/*
 * Scans a folder on disk into a DirectoryNode tree. The public DirSearch records the root path,
 * creates a root without a parent and hands it to the private overload, which recurses. Every file
 * except index.md becomes a FileNode of the current node. Every subfolder that Ignore does not
 * reject becomes a child node whose Path is relative to the root.
 */
using InformationManagerLogic.Model;

namespace InformationManagerLogic.FileOperations
{
    using System;
    using System.IO;

    public class FolderReader
    {
        private string _rootPath = "";

        public FolderReader()
        {
        }

        public DirectoryNode DirSearch(string dir)
        {
            // Must be set before the recursion, since RemoveRoot strips it from every subfolder
            // path.
            _rootPath = dir;
            // The root node gets no Path.
            var root = new DirectoryNode(null);
            DirSearch(dir, root);

            return root;
        }

        private void DirSearch(string dir, DirectoryNode currentRoot)
        {
            try
            {
                foreach (var f in Directory.GetFiles(dir))
                {
                    string fileName = Path.GetFileName(f);

                    // index.md is left out of the node's file list.
                    if (fileName != "index.md")
                    {
                        var fileNode = new FileNode();
                        fileNode.Parent = currentRoot;
                        fileNode.Label = fileName;

                        currentRoot.Files.Add(fileNode);
                    }
                }

                foreach (var d in Directory.GetDirectories(dir))
                {
                    string directoryName = Path.GetFileName(d);

                    if (!Ignore.Instance().IsIgnoreDirectory(directoryName))
                    {
                        var directoryNode = new DirectoryNode(currentRoot);
                        directoryNode.Path = this.RemoveRoot(d);
                        currentRoot.Children.Add(directoryNode);
                        // Depth first: a folder's whole subtree is read before its next sibling.
                        this.DirSearch(d, directoryNode);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. The tree keeps what was already read, the rest
                // of the failing folder is skipped, and its parent's loop goes on.
                Logging.Logger.LogError(ex.Message);
            }
        }

        private string RemoveRoot(string fileName)
        {
            // Replace removes every occurrence of the root string, then leading separators are
            // trimmed: root C:\proj and folder C:\proj\a\b give a\b.
            string relativePath = fileName.Replace(this._rootPath, "");
            relativePath = relativePath.TrimStart(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);

            return relativePath;
        }
    }
}
