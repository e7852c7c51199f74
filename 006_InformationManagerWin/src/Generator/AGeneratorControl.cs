using System.Windows.Forms;
using InformationManagerLogic;

namespace InformationManagerWin.Generator
{
    /// <summary>
    /// Base of the panels of the generator dialog: each makes the HTML of one kind of snippet and
    /// hands every change on to its dialog.
    /// </summary>
    public class AGeneratorControl : UserControl
    {
        /// <summary>
        /// The dialog that shows the code and preview; null while the panel is not hosted.
        /// </summary>
        public IUpdate Dialog { get; set; }

        /// <summary>
        /// The HTML for the current input.
        /// </summary>
        public virtual string Generate()
        {
            return "";
        }

        /// <summary>
        /// Puts the focus into the first input field.
        /// </summary>
        public virtual void FocusFirst()
        {
        }
    }
}
