using System.Windows.Forms;

namespace InformationManagerWin.CHM
{
    /// <summary>
    /// Stands in for the help viewer window: the user moves and sizes it to where the viewer
    /// should open. The caller sets and reads Top, Left, Width and Height.
    /// </summary>
    public partial class WindowsPositionerDialog : Form
    {
        public WindowsPositionerDialog()
        {
            InitializeComponent();
        }
    }
}
