using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using InformationManagerLogic;
using InformationManagerLogic.FileOperations;
using InformationManagerLogic.Model;

namespace InformationManagerWin.EditorDialogs
{
    /// <summary>
    /// Chooses an image of the page (or types its URL) with alternate text, title and caption.
    /// </summary>
    public partial class ImageDialog : Form
    {
        private readonly DirectoryNode _node;

        /// <param name="node">page whose images are offered</param>
        /// <param name="selectedText">selected editor text, proposed as alternate text</param>
        public ImageDialog(DirectoryNode node, string selectedText)
        {
            InitializeComponent();
            _node = node;
            textAlternate.Text = selectedText ?? "";
            if (_node != null)
            {
                foreach (FileNode file in TreeHelper.GetFilesForNode(_node, true))
                {
                    if (FileSystem.IsImage(file.Label))
                    {
                        listImages.Items.Add(file.Label);
                    }
                }
            }
        }

        /// <summary>
        /// The image file name (beside the page) or URL.
        /// </summary>
        public string Link
        {
            get { return textLink.Text.Trim(); }
        }

        public string AlternateText
        {
            get { return textAlternate.Text; }
        }

        public string TitleText
        {
            get { return textTitle.Text; }
        }

        public string CaptionText
        {
            get { return textCaption.Text; }
        }

        private void listImages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listImages.SelectedItem == null)
            {
                return;
            }
            string name = listImages.SelectedItem.ToString();
            textLink.Text = name;
            ShowPreview(TreeHelper.GetFullPathForNode(_node, name));
        }

        /// <summary>
        /// Shows the image without keeping its file open.
        /// </summary>
        private void ShowPreview(string file)
        {
            Image old = picturePreview.Image;
            picturePreview.Image = null;
            old?.Dispose();
            try
            {
                using (var stream = new MemoryStream(File.ReadAllBytes(file)))
                {
                    picturePreview.Image = new Bitmap(stream);
                }
            }
            catch (Exception)
            {
                // No preview for a file that cannot be read as an image.
            }
        }

        private void textLink_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = Link.Length > 0;
        }
    }
}
