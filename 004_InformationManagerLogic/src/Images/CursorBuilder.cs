using System.Drawing;


namespace InformationManagerLogic.Images 
{
    /// <summary>
    /// Stellt grundsätzliche Funktionen bereit
    /// </summary>
    public class CursorBuilder
    {
        /// <summary>
        /// Backgroundcolor
        /// </summary>
        protected Color _colorBackground;

        /// <summary>
        /// Backgroundcolor
        /// </summary>
        /// <value>ColorBackground</value>
        public Color ColorBackground
        {
            get
            {
                return _colorBackground;
            }
            set
            {
                _colorBackground = value;
            }
        }


        /// <summary>
        /// Bitmap
        /// </summary>
        protected Bitmap _cursorBitmap;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CursorBuilder()
        {
            // WhiteSmoke is the default background for cursor images until a caller sets another
            // color.
            _colorBackground = Color.WhiteSmoke;

        }

        /// <summary>
        /// Größe eines Textes ermitteln
        /// </summary>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <returns>Größe</returns>
        protected SizeF TextSize(string text, Font font)
        {
            // A 1x1 bitmap gives a Graphics object only for measuring. The text is never drawn
            // into it.
            Bitmap bmp = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            Graphics g = Graphics.FromImage(bmp);
            // MeasureString includes GDI+ padding, so the size is somewhat larger than the visible
            // glyphs.
            SizeF size = g.MeasureString(text, font);
            bmp.Dispose();
            g.Dispose();
            return size;
        }

        /// <summary>
        /// Text ausgeben
        /// </summary>
        /// <param name="g">Grafikobjekt</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="color">Farbe</param>
        /// <param name="x">x-Position</param>
        /// <param name="y">y-Position</param>
        protected void DrawText(Graphics g, string text, Font font,
            Color color, float x, float y)
        {
            // Text auf Graphics ausgeben
            Brush brush = new SolidBrush(color);
            g.DrawString(text, font, brush, x, y);
            g.Save();
            brush.Dispose();
        }
    }
}
