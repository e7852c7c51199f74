/*
 * Lets the user pick one of the template files from TemplateFileController and a reference type,
 * and builds an HTML snippet that points at that file. The constructor fills the list view with
 * the file names and their icons, then selects the first type. Selecting either a file or a type
 * runs the same handler, which rebuilds the read-only preview. OK copies the preview text into the
 * public HTML field, which the caller reads after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using InformationManagerLogic;

namespace InformationManagerWin.EditorDialogs
{
    /// <summary>
    /// The "insert global file" dialog.
    /// </summary>
    public partial class InsertGlobalFile : Form
    {
        #region members
        /// <summary>
        /// The HTML that is inserted.
        /// </summary>
        public string HTML = "";

		#endregion

		#region construction

		/// <summary>
		/// Initializes a new instance of the <see cref="InsertGlobalFile"/> class.
		/// </summary>
		public InsertGlobalFile()
        {
            InitializeComponent();
            UpdateTemplateFileList();
            // Setting the index raises the combo's change handler, but no file is selected yet, so
            // the preview stays unchanged until the user picks one.
            cboType.SelectedIndex = 0;
        }
        #endregion

        #region methods

        /// <summary>
        /// Updates the list of template files.
        /// </summary>
        private void UpdateTemplateFileList()
        {
            List<string> files = TemplateFileController.GetAllFiles();
            listViewTemplateFiles.Items.Clear();
            // The list and the image list are cleared together so that image indexes stay aligned
            // with the images added below.
            imageListFiles.Images.Clear();

            foreach (string file in files)
            {
                ListViewItem item = listViewTemplateFiles.Items.Add(file);
                System.Drawing.Icon icon = TemplateFileController.GetIcon(file);

                if (icon != null)
                {
                    imageListFiles.Images.Add(icon);
                    // The icon just added is the last image, so its index is Count - 1; files
                    // without an icon get no image.
                    item.ImageIndex = imageListFiles.Images.Count - 1;
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewTemplateFiles.SelectedItems.Count == 0)
            {
                return;
            }
            var html = "";
            // For a file "a.css" with type 1, the result is <link href="<!-- ROOTPATH
            // -->_support/files/a.css" rel="stylesheet">.
            var file = "<!-- ROOTPATH -->_support/files/" + listViewTemplateFiles.SelectedItems[0].Text;
            switch (cboType.SelectedIndex)
            {
                case 0:
                    html= file;
                    break;
                case 1:
                    html= "<link href=\"" + file + "\" rel=\"stylesheet\">";
                    break;
                case 2:
                    html= "<script src=\"" + file + "\"></script>";
                    break;
                case 3:
                    html= "<img src=\"" + file + "\">";
                    break;
                default:
                    break;
            }

            textPreview.Text = html;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The preview is the only source of the result, so pressing OK without selecting a
            // file yields whatever the preview already holds.
            HTML = textPreview.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
