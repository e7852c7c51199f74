/*
 * Edits the name, description and content of a PlaceholderData in three text boxes and writes them
 * back into that same object when OK is clicked.
 */
using InformationManagerLogic.Model.Template;

using System.Windows.Forms;

namespace InformationManagerWin.Dialogs
{
    public partial class PlaceholderDialog : Form
    {
        public PlaceholderDialog()
        {
            this.InitializeComponent();
        }

        private readonly PlaceholderData _data;

        /// <summary>
        /// Shows the name, description and content of the placeholder; OK writes them back.
        /// </summary>
        public PlaceholderDialog(PlaceholderData data)
        {
            this.InitializeComponent();
            _data = data;
            textBoxName.Text = data.Name;
            textBoxDesc.Text = data.Description;
            textBoxContent.Text = data.Content;
        }

        /// <summary>
        /// buttonOK also carries DialogResult.OK, so the form closes after this handler; Cancel
        /// leaves the data untouched.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            _data.Name = textBoxName.Text;
            _data.Description = textBoxDesc.Text;
            _data.Content = textBoxContent.Text;
        }
    }
}
