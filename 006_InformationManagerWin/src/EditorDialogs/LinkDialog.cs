using System;
using System.Windows.Forms;
using InformationManagerLogic;
using InformationManagerLogic.Export;
using InformationManagerLogic.Model;

namespace InformationManagerWin.EditorDialogs
{
    /// <summary>
    /// Chooses a link target: a page of the project, a file of the current page or a typed URL,
    /// with title, target window and rel attribute.
    /// </summary>
    public partial class LinkDialog : Form
    {
        private readonly DirectoryNode _node;
        private readonly bool _fromRoot;

        /// <summary>
        /// Links for the page node: pages relative to it, its files by name.
        /// </summary>
        public LinkDialog(DirectoryNode node) : this(node, "")
        {
        }

        /// <summary>
        /// As LinkDialog(node), with the URL filled in.
        /// </summary>
        public LinkDialog(DirectoryNode node, string url)
        {
            InitializeComponent();
            _node = node;
            FillPages();
            FillFiles();
            Link = url;
        }

        /// <summary>
        /// Picks a page only; its link is the path from the project root (e.g. the CHM start page).
        /// </summary>
        public LinkDialog(DirectoryNode root, bool fromRoot)
        {
            InitializeComponent();
            _node = root;
            _fromRoot = fromRoot;
            FillPages();
            if (_fromRoot)
            {
                groupBoxFiles.Visible = false;
                labelTitle.Visible = false;
                textTitle.Visible = false;
                labelRel.Visible = false;
                comboRel.Visible = false;
                checkBlank.Visible = false;
            }
            else
            {
                FillFiles();
            }
        }

        public string Link
        {
            get { return textLink.Text.Trim(); }
            set { textLink.Text = value ?? ""; }
        }

        public string Title
        {
            get { return textTitle.Text; }
            set { textTitle.Text = value ?? ""; }
        }

        /// <summary>
        /// Open the link in a new window (target="_blank").
        /// </summary>
        public bool Blank
        {
            get { return checkBlank.Checked; }
            set { checkBlank.Checked = value; }
        }

        public string Rel
        {
            get { return comboRel.Text.Trim(); }
            set { comboRel.Text = value ?? ""; }
        }

        private void FillPages()
        {
            DirectoryNode root = ProjectLogic.Instance.ProjectData.Root;
            treePages.Nodes.Clear();
            if (root == null)
            {
                return;
            }
            TreeNode rootItem = new TreeNode(root.Label) { Tag = root };
            AddChildren(rootItem, root);
            treePages.Nodes.Add(rootItem);
            rootItem.Expand();
        }

        private static void AddChildren(TreeNode item, DirectoryNode node)
        {
            foreach (DirectoryNode child in node.Children)
            {
                TreeNode childItem = new TreeNode(child.Label) { Tag = child };
                AddChildren(childItem, child);
                item.Nodes.Add(childItem);
            }
        }

        private void FillFiles()
        {
            listFiles.Items.Clear();
            if (_node == null)
            {
                return;
            }
            foreach (FileNode file in TreeHelper.GetFilesForNode(_node, true))
            {
                listFiles.Items.Add(file.Label);
            }
        }

        /// <summary>
        /// A page links to its exported index.html, relative to the current page (or from the
        /// root when there is none).
        /// </summary>
        private void treePages_AfterSelect(object sender, TreeViewEventArgs e)
        {
            DirectoryNode target = e.Node.Tag as DirectoryNode;
            if (target == null)
            {
                return;
            }
            if (_fromRoot || _node == null)
            {
                Link = ExportHelper.GetLinkFromRoot(target);
            }
            else
            {
                Link = ExportHelper.GetLink(target, _node);
            }
        }

        /// <summary>
        /// A file of the page lies beside the page, so its name is the link.
        /// </summary>
        private void listFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listFiles.SelectedItem != null)
            {
                Link = listFiles.SelectedItem.ToString();
            }
        }

        private void textLink_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = Link.Length > 0;
        }
    }
}
