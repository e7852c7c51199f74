using InformationManagerLogic;
using System.Windows.Forms;

namespace InformationManagerWin.UILogic
{
    /// <summary>
    /// Adds a file whose name has special characters to the selected page under a web-safe name
    /// that the user confirms.
    /// </summary>
    public class OptimizeFileNameLogic
    {
        /// <summary>
        /// Proposes the name without special characters in OptimizeFileNameDialog. With OK the
        /// file is added under the confirmed name; with Cancel it keeps its own name. Returns the
        /// name the file got in the page folder.
        /// </summary>
        public static string OptimizeFileNameAndAdd(string file, ProjectLogic logic)
        {
            using (OptimizeFileNameDialog dlg = new OptimizeFileNameDialog())
            {
                dlg.FileName = file;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    return logic.AddFile(file, dlg.FileName, false);
                }
            }
            return logic.AddFile(file, false);
        }
    }
}
