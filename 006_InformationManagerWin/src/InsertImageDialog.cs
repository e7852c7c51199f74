using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using InformationManagerLogic;
using InformationManagerLogic.FileOperations;

namespace InformationManagerWin
{
    /// <summary>
    /// Saves the image on the clipboard as a file of the selected page, under a name the user
    /// gives, with alternate text, title and caption for its markup.
    /// </summary>
    public partial class InsertImageDialog : Form
    {
        private readonly Image _image;

        public InsertImageDialog()
        {
            InitializeComponent();
            _image = Clipboard.GetImage();
            pictureImage.Image = _image;
            textFileName.Text = "image_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png";
        }

        /// <summary>
        /// Name of the saved file in the page folder (set after OK).
        /// </summary>
        public string FileName { get; private set; } = "";

        public string AlternateText
        {
            get { return textAlternate.Text; }
        }

        public string Title
        {
            get { return textTitle.Text; }
        }

        public string Caption
        {
            get { return textCaption.Text; }
        }

        /// <summary>
        /// Saves the image; an invalid name or a failed save keeps the dialog open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string name = textFileName.Text.Trim();
            if (name.Length == 0 || !FileSystem.CheckValidFileName(name))
            {
                MessageBox.Show(AppResources.InsertImageDialog_InvalidFileName, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Path.GetExtension(name).Length == 0)
            {
                name += ".png";
            }
            try
            {
                string file = SaveImage(_image, TreeHelper.GetFullPathForCurrentSelectedNode(), name);
                FileName = Path.GetFileName(file);
            }
            catch (Exception)
            {
                MessageBox.Show(AppResources.InsertImageDialog_FileCouldNotBeSaved, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Writes the image into folder under name (numbered when the name is taken), in the format
        /// its extension names (PNG when unknown). Returns the path written.
        /// </summary>
        internal static string SaveImage(Image image, string folder, string name)
        {
            string file = FileSystem.GetNewFileNameIfFileExists(Path.Combine(folder, name));
            ImageFormat format;
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                    format = ImageFormat.Jpeg;
                    break;
                case ".gif":
                    format = ImageFormat.Gif;
                    break;
                case ".bmp":
                    format = ImageFormat.Bmp;
                    break;
                default:
                    format = ImageFormat.Png;
                    break;
            }
            image.Save(file, format);
            return file;
        }
    }
}
