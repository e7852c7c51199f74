/*
 * Draws a drag cursor image: a gradient circle holding the item count at the top left, with up to
 * five text lines to its right. The constructor turns the list into the multi-line text and the
 * count string once. CursorBitmap then measures both, sizes the bitmap to their sum and draws into
 * the inherited _cursorBitmap. The font, color and gradient properties can be changed between
 * construction and CursorBitmap.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace InformationManagerLogic.Images
{
    public class CursorBuilderEditor : CursorBuilder
    {
        private string _text;
        private string _txtnumber;

        private SizeF textSize;
        private SizeF numSize;

        private List<string> _texte;
        private Font _fontText;
        private Color _colorText;

        private Font _fontNumber;
        private Color _colorNumber;

        private Color _color1Circle;
        private Color _color2Circle;
        private float _gradientAngel;

        /// <summary>
        /// Assigning Texte after construction does not rebuild the drawn text or the count; only
        /// the constructor derives those.
        /// </summary>
        public List<string> Texte
        {
            get { return _texte; }
            set { _texte = value; }
        }

        public Font FontText
        {
            get { return _fontText; }
            set { _fontText = value; }
        }

        public Color ColorText
        {
            get { return _colorText; }
            set { _colorText = value; }
        }

        public Font FontNumber
        {
            get { return _fontNumber; }
            set { _fontNumber = value; }
        }

        public Color ColorNumber
        {
            get { return _colorNumber; }
            set { _colorNumber = value; }
        }

        public Color Color1Circle
        {
            get { return _color1Circle; }
            set { _color1Circle = value; }
        }

        public Color Color2Circle
        {
            get { return _color2Circle; }
            set { _color2Circle = value; }
        }

        public float GradientAngel
        {
            get { return _gradientAngel; }
            set { _gradientAngel = value; }
        }

        /// <summary>
        /// Joins the entries with newlines and stops after five. For seven entries the text is the
        /// first five lines followed by "..." on a sixth line, while the count still reads 7.
        /// Exactly five entries get no ellipsis.
        /// </summary>
        public CursorBuilderEditor(List<string> texte)
        {
            _texte = texte;

            _text = "";
            // A null list counts as none.
            _txtnumber = (_texte != null ? _texte.Count : 0).ToString();

            _fontText = new Font(FontFamily.GenericSansSerif, 10);
            _fontNumber = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);

            _colorText = Color.Blue;
            _colorNumber = Color.Black;

            _color1Circle = Color.Red;
            _color2Circle = Color.Yellow;

            _gradientAngel = 90;

            if (_texte != null && _texte.Count > 0)
            {
                for (int i = 0; i < _texte.Count; i++)
                {
                    if (i > 4)
                    {
                        _text += "...";
                        break;
                    }

                    if (i == _texte.Count - 1)
                    {
                        _text += _texte[i];
                    }
                    else
                    {
                        _text += _texte[i] + "\n";
                    }
                }
            }
        }

        public Bitmap CursorBitmap()
        {
            textSize = TextSize(_text, _fontText);
            numSize = CircleSize();

            // Width and height are both sums of the circle and text sizes, so the image has free
            // space below the circle and below the text.
            int imgWidth = (int)(textSize.Width + numSize.Width);
            int imgHeight = (int)(textSize.Height + numSize.Height);

            _cursorBitmap = new Bitmap(imgWidth, imgHeight, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);

            Graphics gBmp = Graphics.FromImage(_cursorBitmap);

            gBmp.Clear(_colorBackground);
            gBmp.SmoothingMode = SmoothingMode.AntiAlias;

            DrawNumberInCircle(gBmp);
            // The text starts just right of the circle, at the top edge.
            DrawText(gBmp, _text, _fontText, _colorText, numSize.Width, 0);

            gBmp.Dispose();

            return _cursorBitmap;
        }

        private void DrawNumberInCircle(Graphics g)
        {
            // Creating circle
            float xPos = 1f;
            float yPos = 1f;

            // The circle is inset one pixel on every side of the numSize box.
            RectangleF rec = new RectangleF(xPos, yPos, numSize.Width - 2, numSize.Height - 2);
            // An angle of 90 runs the gradient from Color1Circle at the top to Color2Circle at the
            // bottom.
            Brush b = new LinearGradientBrush(rec, _color1Circle, _color2Circle, _gradientAngel);
            g.FillEllipse(b, rec);

            SizeF szNum = NumberTextSize();

            // Creating number
            Brush bNum = new SolidBrush(_colorNumber);
            // Centers the count text inside the circle.
            float newX = xPos + rec.Width / 2 - szNum.Width / 2;
            float newY = yPos + rec.Height / 2 - szNum.Height / 2;
            g.DrawString(_txtnumber, _fontNumber, bNum, newX, newY);

            g.Save();

            bNum.Dispose();
            b.Dispose();
        }

        /// <summary>
        /// Makes a circle 1.8 times the larger side of the measured count text, with equal width
        /// and height. A count measuring 16 by 13 gives a 28.8 square.
        /// </summary>
        private SizeF CircleSize()
        {
            SizeF sizeNum = NumberTextSize();
            SizeF sizeCircle = new SizeF();

            float faktor = 1.8f;

            if (sizeNum.Width >= sizeNum.Height)
            {
                sizeCircle.Width = sizeNum.Width * faktor;
                sizeCircle.Height = sizeNum.Width * faktor;
            }
            else
            {
                sizeCircle.Width = sizeNum.Height * faktor;
                sizeCircle.Height = sizeNum.Height * faktor;
            }

            return sizeCircle;
        }

        /// <summary>
        /// Measures through a throwaway 1x1 bitmap, so the size is available before _cursorBitmap
        /// exists.
        /// </summary>
        private SizeF NumberTextSize()
        {
            Bitmap bitmap = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            Graphics g = Graphics.FromImage(bitmap);

            SizeF szNum = g.MeasureString(_txtnumber, _fontNumber);
            bitmap.Dispose();
            g.Dispose();
            return szNum;
        }
    }
}
