using System.Collections.Generic;
using InformationManagerLogic.Model;

namespace InformationManagerLogic
{
    /// <summary>
    /// Brings the project tree in line with the folders on disk. Nodes that still exist keep
    /// their id, expanded state, order and settings; new folders are added at the end, vanished
    /// ones are removed, and each node's file list is taken from disk.
    /// </summary>
    public class TreeSync
    {
        public TreeSync()
        {
        }

        /// <summary>
        /// Changes projectRoot in place; the root object itself stays.
        /// </summary>
        public static void Synchronize(DirectoryNode projectRoot, DirectoryNode diskRoot)
        {
            projectRoot.Files = new List<FileNode>();
            foreach (FileNode file in diskRoot.Files)
            {
                file.Parent = projectRoot;
                projectRoot.Files.Add(file);
            }

            Dictionary<string, DirectoryNode> onDisk = new Dictionary<string, DirectoryNode>();
            foreach (DirectoryNode diskChild in diskRoot.Children)
            {
                onDisk[diskChild.Path] = diskChild;
            }

            // Keep the stored order of the nodes that are still there, drop the others.
            List<DirectoryNode> kept = new List<DirectoryNode>();
            foreach (DirectoryNode child in projectRoot.Children)
            {
                DirectoryNode diskChild;
                if (onDisk.TryGetValue(child.Path, out diskChild))
                {
                    onDisk.Remove(child.Path);
                    child.Parent = projectRoot;
                    Synchronize(child, diskChild);
                    kept.Add(child);
                }
            }

            // New folders follow in the order they were read from disk.
            foreach (DirectoryNode diskChild in diskRoot.Children)
            {
                if (onDisk.ContainsKey(diskChild.Path))
                {
                    diskChild.Parent = projectRoot;
                    kept.Add(diskChild);
                }
            }

            projectRoot.Children.Clear();
            projectRoot.Children.AddRange(kept);
        }
    }
}
