using InformationManagerLogic.Model;

namespace InformationManagerLogic
{
    /// <summary>
    /// Holds the page that was cut or copied until it is pasted below another page.
    /// </summary>
    public class TreeCutCopyPaste
    {
        private static DirectoryNode _node;
        private static bool _cut;

        /// <summary>
        /// Forgets a pending cut or copy (a new or other project is opened).
        /// </summary>
        public static void Init()
        {
            _node = null;
            _cut = false;
        }

        public static void Cut(DirectoryNode node)
        {
            _node = node;
            _cut = true;
        }

        public static void Copy(DirectoryNode node)
        {
            _node = node;
            _cut = false;
        }

        public static bool CanPaste()
        {
            return _node != null;
        }

        /// <summary>
        /// Copies or moves the held page with its subpages into the target page's folder. A page
        /// cannot go into itself or one of its own subpages; then nothing happens and false comes
        /// back. After a move the page is no longer held.
        /// </summary>
        public static bool Paste(DirectoryNode target)
        {
            DirectoryNode node = _node;
            if (node == null || target == null || TreeHelper.IsAncestor(ref node, ref target))
            {
                return false;
            }

            ProjectLogic.Instance.CopyNode(node, target, _cut);

            if (_cut)
            {
                Init();
            }
            return true;
        }
    }
}
