/*
 * Brings a TreeView in line with a DirectoryNode tree without rebuilding it. First it removes tree
 * nodes whose directory no longer exists on disk, then it matches directory nodes to tree nodes by
 * label and adds the missing ones. Each tree node carries its directory node Id in Tag, which
 * links the two trees. Only the children of the first root node are synchronized.
 */
using InformationManagerLogic;
using InformationManagerLogic.Model;
using InformationManagerWin.UILogic;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace InformationManagerWin
{
    public class RefreshTreeView
    {
        public void Refresh(TreeView tree, DirectoryNode nodes, ContextMenuStrip contextMenuTree)
        {
            // Suspends redrawing so the inserts and removals paint once, at EndUpdate.
            tree.BeginUpdate();
            if(tree.Nodes.Count > 0)
            {
                TreeNode rootElement = tree.Nodes[0];
                RemoveNonExisting(rootElement.Nodes);
                Refresh(rootElement.Nodes, nodes.Children);
                string tagOfSelectedNode = ProjectLogic.Instance.ProjectData.SelectedNode?.Id;
            }
            // This runs even when the tree is empty, and in that case no nodes are added.
            TreeViewLogic.ConfigureNodes(tree.Nodes, contextMenuTree);
            if (tree.Nodes.Count > 0)
            {
                tree.Nodes[0].ImageIndex = 2;
                tree.Nodes[0].SelectedImageIndex = 2;
            }
            tree.EndUpdate();
        }

        /// <summary>
        /// Linear search for a tree node whose Tag string equals id; it returns -1 when nothing
        /// matches or when Tag isn't a string.
        /// </summary>
        private int GetTreeNodePosition(TreeNodeCollection nodes, string id)
        {
            for(int i = 0; i < nodes.Count; i++)
            {
                TreeNode node = nodes[i];
                if(node.Tag is string)
                {
                    string nodeId = node.Tag as string;
                    if(id == nodeId)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        // entfernt Knoten, deren Verzeichnis nicht mehr existiert
        private void RemoveNonExisting(TreeNodeCollection treeNodes)
        {
            // Works on a copy because removing from the collection while iterating over it would
            // break the enumeration.
            TreeNode[] nodeArray = new TreeNode[treeNodes.Count];
            treeNodes.CopyTo(nodeArray, 0);
            foreach (TreeNode node in nodeArray)
            {
                if (node != null)
                {
                    // Tag holds the Id; a node whose path can't be resolved counts as missing.
                    var dirNode = TreeHelper.GetNode(node.Tag as string);
                    var path = TreeHelper.GetFullPathForNode(dirNode);
                    if (path == null || !Directory.Exists(path))
                    {
                        treeNodes.Remove(node);
                    }
                    else
                    {
                        if (node.Nodes.Count > 0)
                        {
                            RemoveNonExisting(node.Nodes);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Compares every directory node with every tree node at this level, and a match recurses
        /// into both child lists. Tree nodes with no matching directory stay in place, because only
        /// RemoveNonExisting deletes nodes.
        /// </summary>
        private void Refresh(TreeNodeCollection treeNodes, List<DirectoryNode> dirNodes)
        {
            List<DirectoryNode> alreadyChecked = new List<DirectoryNode>();
            for (int i = 0; i < dirNodes.Count; i++)
            {
                DirectoryNode dirNode = dirNodes[i];
                int counter = 0;
                foreach (TreeNode treeNode in treeNodes)
                {
                    bool ok = CompareNodes(treeNode, dirNode);
                    counter++;
                    if (ok)
                    {     
                        Refresh(treeNode.Nodes, dirNode.Children);
                        alreadyChecked.Add(dirNode);
                    }
                }
                if (!alreadyChecked.Contains(dirNode))
                {
                    // After the full loop, counter equals the number of tree nodes, so new nodes
                    // go to the end: with tree nodes A and B and directory nodes A and C, A is
                    // refreshed and C is inserted at index 2.
                    TreeNode addedNode = treeNodes.Insert(counter, dirNode.Label);
                    addedNode.Tag = dirNode.Id;
                    AddSubNodes(addedNode, dirNode.Children);
                }
            }
        }

        /// <summary>
        /// Copies a whole directory subtree depth-first, storing each Id in Tag.
        /// </summary>
        private void AddSubNodes(TreeNode addedNode, List<DirectoryNode> nodeList)
        {
            for (int i = 0; i < nodeList.Count; i++)
            {          
                DirectoryNode node = nodeList[i];
                TreeNode newNode = addedNode.Nodes.Add(node.Label);
                newNode.Tag = node.Id;
                if (node.Children.Count > 0)
                {
                    AddSubNodes(newNode, node.Children);
                }
            }
        }

        private bool CompareNodes(TreeNode treeNode, DirectoryNode dirNode)
        {
            bool same = false;
            // An exact, case-sensitive text comparison, so two directories with the same label
            // both match the same tree node.
            if (treeNode.Text == dirNode.Label)
            {
                same = true;
            }
            return same;
        }
    }
}
