using InformationManagerLogic.Model.Template;

using System.Windows.Forms;

namespace InformationManagerWin.Dialogs
{
    public partial class PlaceholderDialog : Form
    {
        /// <summary>
        /// Parameterless constructor, used by the Windows Forms designer.
        /// </summary>
        public PlaceholderDialog()
        {
            this.InitializeComponent();
        }

        public PlaceholderDialog(PlaceholderData data)
        {
            this.InitializeComponent();
        }
    }
}
