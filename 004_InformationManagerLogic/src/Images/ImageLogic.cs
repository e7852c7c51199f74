/*
 * Image helpers: proportional sizing, picking the next free numbered image name in a folder,
 * saving an image at a given size as PNG or JPEG, and loading an image without keeping its file
 * open.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DALogic;
using InformationManagerLogic.Model;

namespace InformationManagerLogic.Images
{
    public class ImageLogic
    {
        /// <summary>
        /// Scales y by the ratio y/x: for x 200, y 100 and newX 50 the result is 25.
        /// Convert.ToInt32 rounds halves to even. An x of 0 makes the factor infinite or NaN, which
        /// Convert.ToInt32 rejects with an OverflowException.
        /// </summary>
        public int GetYForX(int x, int y, int newX)
        {
            double faktor = Convert.ToDouble(y) / Convert.ToDouble(x);
            return Convert.ToInt32(newX * faktor);
        }

        /// <summary>
        /// Returns, without extension, the lowest number from 1 that has no file in the folder with
        /// any extension listed in Consts.IMAGE_FILES. With 1.png and 2.jpg present, it returns
        /// "3".
        /// </summary>
        public string GetNextFileName(string folder)
        {

            int num = 1;
            bool filesExists = true;

            while (filesExists)
            {
                string file = Path.Combine(folder, num.ToString());

                if (ExistsImageFile(file))
                {
                    num++;
                }
                else
                {
                    filesExists = false;
                }
            }

            return num.ToString();
        }

        private bool ExistsImageFile(string f)
        {
            foreach (string s in Consts.IMAGE_FILES)
            {
                if(File.Exists(Path.ChangeExtension(f, s)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only names ending in .png or .jpg, in any case, are written; any other extension saves
        /// nothing. Only the temporary resized copy is disposed, never img itself.
        /// </summary>
        public void SaveImage(Image img, string fileName, Size sz)
        {
            Image resized = null;
            if (img.Width != sz.Width || img.Height != sz.Height)
            {
                img = resized = ResizeImage(img, sz);
            }
            
            if (Path.GetExtension(fileName).Equals(".png", StringComparison.InvariantCultureIgnoreCase))
            {
                img.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
            }

            if (Path.GetExtension(fileName).Equals(".jpg", StringComparison.InvariantCultureIgnoreCase))
            {
                img.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
            }

            if (resized != null)
            {
                resized.Dispose();
            }
        }

        public Image ResizeImage(Image imgToResize, Size size)
        {
            return new Bitmap(imgToResize, size);
        }

        public static Image LoadImageNoLock(string path)
        {
            // Reading all bytes first releases the file at once. The MemoryStream stays open
            // because GDI+ needs it for the image's lifetime.
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
        }
    }
}
