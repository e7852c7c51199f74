using System.Windows.Media.Imaging;

namespace LanleBex
{
    /// <summary>
    /// Helpers for WPF bitmaps.
    /// </summary>
    public static class ImageUtils
    {
        /// <summary>
        /// The same pixels stamped with 96 dpi, so that the bitmap's Width and Height equal its
        /// pixel size.
        /// </summary>
        public static BitmapSource ConvertBitmapTo96Dpi(BitmapImage bitmapImage)
        {
            int width = bitmapImage.PixelWidth;
            int height = bitmapImage.PixelHeight;
            int stride = (width * bitmapImage.Format.BitsPerPixel + 7) / 8;
            byte[] pixels = new byte[stride * height];
            bitmapImage.CopyPixels(pixels, stride, 0);
            return BitmapSource.Create(width, height, 96, 96, bitmapImage.Format, bitmapImage.Palette, pixels, stride);
        }
    }
}
