using System.Collections.Generic;
using System.IO;
using InformationManagerLogic.Model;

namespace InformationManagerLogic
{
    /// <summary>
    /// Finds nodes of the current project and maps them to their folders and files on disk.
    /// </summary>
    public class TreeHelper
    {
        /// <summary>
        /// Folder of the node: the project folder joined with the node's relative path; null for
        /// no node (a tree node whose page is gone).
        /// </summary>
        public static string GetFullPathForNode(DirectoryNode node)
        {
            if (node == null)
            {
                return null;
            }
            return Path.Combine(ProjectLogic.Instance.ProjectData.ProjectPath, node.Path);
        }

        /// <summary>
        /// A file or subfolder inside the node's folder, e.g. its index.md.
        /// </summary>
        public static string GetFullPathForNode(DirectoryNode node, string name)
        {
            return Path.Combine(GetFullPathForNode(node), name);
        }

        public static string GetFullPathForNode(FileNode file)
        {
            return Path.Combine(GetFullPathForNode(file.Parent), file.Label);
        }

        public static string GetFullPathForCurrentSelectedNode()
        {
            return GetFullPathForNode(ProjectLogic.Instance.ProjectData.SelectedNode);
        }

        public static bool FileExistsInNode(DirectoryNode node, string fileName)
        {
            return File.Exists(GetFullPathForNode(node, fileName));
        }

        /// <summary>
        /// The files attached to the page, without its own index.md and _meta.xml. With fromDisk
        /// the folder is read again, so files added since the last refresh are included.
        /// </summary>
        public static List<FileNode> GetFilesForNode(DirectoryNode node, bool fromDisk)
        {
            List<FileNode> result = new List<FileNode>();
            List<FileNode> files = node.Files;

            if (fromDisk)
            {
                files = new List<FileNode>();
                string folder = GetFullPathForNode(node);
                if (Directory.Exists(folder))
                {
                    foreach (string f in Directory.GetFiles(folder))
                    {
                        files.Add(new FileNode() { Label = Path.GetFileName(f), Parent = node });
                    }
                }
            }

            foreach (FileNode file in files)
            {
                if (file.Label != ModelConsts.INDEX_FILE && file.Label != NodeSettings.FILENAME
                    && Path.GetExtension(file.Label) != Consts.PROJECT_FILE_EXT)
                {
                    result.Add(file);
                }
            }
            return result;
        }

        /// <summary>
        /// Number of folder levels between the project root and the node (root = 0), which is the
        /// number of "../" from the node's exported page back to the export root.
        /// </summary>
        public static int GetNodeDepth(DirectoryNode node)
        {
            string[] parts = node.Path.Split(new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }, System.StringSplitOptions.RemoveEmptyEntries);
            return parts.Length;
        }

        /// <summary>
        /// True when ancestor is the node itself or one of its parents.
        /// </summary>
        public static bool IsAncestor(ref DirectoryNode ancestor, ref DirectoryNode node)
        {
            for (DirectoryNode tmp = node; tmp != null; tmp = tmp.Parent)
            {
                if (tmp == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The node of the current project with that id, or null.
        /// </summary>
        public static DirectoryNode GetNode(string id)
        {
            return FindNode(ProjectLogic.Instance.ProjectData.Root, id);
        }

        private static DirectoryNode FindNode(DirectoryNode node, string id)
        {
            if (node.Id == id)
            {
                return node;
            }
            foreach (DirectoryNode child in node.Children)
            {
                DirectoryNode found = FindNode(child, id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
