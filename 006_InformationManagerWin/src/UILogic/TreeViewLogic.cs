using System.Windows.Forms;

namespace InformationManagerWin.UILogic
{
    /// <summary>
    /// Gives the nodes of the project tree their context menu and image.
    /// </summary>
    public class TreeViewLogic
    {
        public const int IMAGE_PAGE = 0;
        public const int IMAGE_PAGE_WITH_SUBPAGES = 1;

        /// <summary>
        /// Sets the context menu on every node of the collection and its subtrees. A page without
        /// subpages gets image 0, a page with subpages image 1 (the root's image 2 is set by the
        /// caller).
        /// </summary>
        public static void ConfigureNodes(TreeNodeCollection nodes, ContextMenuStrip contextMenuTree)
        {
            foreach (TreeNode node in nodes)
            {
                node.ContextMenuStrip = contextMenuTree;
                int image = node.Nodes.Count > 0 ? IMAGE_PAGE_WITH_SUBPAGES : IMAGE_PAGE;
                node.ImageIndex = image;
                node.SelectedImageIndex = image;
                ConfigureNodes(node.Nodes, contextMenuTree);
            }
        }
    }
}
