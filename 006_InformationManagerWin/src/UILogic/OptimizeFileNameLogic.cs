using InformationManagerLogic;
using InformationManagerLogic.Model;
using System.Windows.Forms;

namespace InformationManagerWin.UILogic
{
    /// <summary>
    /// Adds a file whose name has special characters to a page (the selected one unless another is
    /// given) under a web-safe name that the user confirms.
    /// </summary>
    public class OptimizeFileNameLogic
    {
        /// <summary>
        /// Proposes the name without special characters in OptimizeFileNameDialog. With OK the
        /// file is added under the confirmed name; with Cancel it keeps its own name. Returns the
        /// name the file got in the page folder.
        /// </summary>
        public static string OptimizeFileNameAndAdd(string file, ProjectLogic logic, DirectoryNode node = null)
        {
            node = node ?? logic.ProjectData.SelectedNode;
            using (OptimizeFileNameDialog dlg = new OptimizeFileNameDialog())
            {
                dlg.FileName = file;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    return logic.AddFile(node, file, dlg.FileName, false);
                }
            }
            return logic.AddFile(node, file, false);
        }
    }
}
