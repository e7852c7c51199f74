/*
 * Draws the cursor image for copying files. A rounded label at the top left holds a plus-shaped
 * cross and the text. When images are supplied, an 80-pixel rounded frame below and to the right
 * shows them, with the item number in a badge on its corner. The constructor sets colors, fonts
 * and the label geometry, derived from the initial "Copy" text. CursorBitmap draws the parts in a
 * set order onto the inherited _cursorBitmap, then makes the background color transparent.
 * DrawFileSymbolRectangle stores the frame position read by DrawFileSymbol and DrawNumber, so it
 * must run before them.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace InformationManagerLogic.Images
{
    public class CursorBuilderFileCopy : CursorBuilder
    {
        /// <summary>
        /// The number drawn in the badge; it appears only when images are present.
        /// </summary>
        private int _itemNumber;
        private string _text;
        private SizeF textSize;
        private Point startPointRect;
        private Point startPointText;
        private Point startPointCross;
        private Point startPointFilesFrame;
        /// <summary>
        /// Side of the square the cross fills, derived once in the constructor from the text
        /// height.
        /// </summary>
        private float crossSize;
        /// <summary>
        /// Side in pixels of the square image frame.
        /// </summary>
        private float fileSymbolFrameSize;

        // Starting Text & Rectangle Values
        private Font _textFont;
        private Color _textColor;
        private Font _numFont;
        private Color _numColor;

        private Color _textRectBorderColor;
        private Color _textRectGradientColor1;
        private Color _textRectGradientColor2;

        // Starting Cross Values
        private Color _crossBorderColor;
        private Color _crossGradientColor1;
        private Color _crossGradientColor2;

        // Starting File Frame Values
        private Color _filesFrameBorderColor;
        private Color _filesFrameGradientColor1;
        private Color _filesFrameGradientColor2;

        private List<Image> _imageList;
        private Rectangle rectFilePreview;

        /// <summary>
        /// Setting Text or TextFont re-measures textSize, which widens the label and the whole
        /// image. crossSize and startPointText keep the values computed in the constructor.
        /// </summary>
        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                textSize = TextSize(_text, _textFont);
            }
        }

        public Font TextFont
        {
            get { return _textFont; }
            set { _textFont = value; textSize = TextSize(_text, _textFont); }
        }
        
        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; }
        }
        
        public Font NumFont
        {
            get { return _numFont; }
            set { _numFont = value; }
        }
        
        public Color NumColor
        {
            get { return _numColor; }
            set { _numColor = value; }
        }

        public Color TextRectBorderColor
        {
            get { return _textRectBorderColor; }
            set { _textRectBorderColor = value; }
        }
        
        public Color TextRectGradientColor1
        {
            get { return _textRectGradientColor1; }
            set { _textRectGradientColor1 = value; }
        }
        
        public Color TextRectGradientColor2
        {
            get { return _textRectGradientColor2; }
            set { _textRectGradientColor2 = value; }
        }
        
        public Color CrossBorderColor
        {
            get { return _crossBorderColor; }
            set { _crossBorderColor = value; }
        }
        
        public Color CrossGradientColor1
        {
            get { return _crossGradientColor1; }
            set { _crossGradientColor1 = value; }
        }
        
        public Color CrossGradientColor2
        {
            get { return _crossGradientColor2; }
            set { _crossGradientColor2 = value; }
        }
        
        public Color FilesFrameBorderColor
        {
            get { return _filesFrameBorderColor; }
            set { _filesFrameBorderColor = value; }
        }
        
        public Color FilesFrameGradientColor1
        {
            get { return _filesFrameGradientColor1; }
            set { _filesFrameGradientColor1 = value; }
        }
        
        public Color FilesFrameGradientColor2
        {
            get { return _filesFrameGradientColor2; }
            set { _filesFrameGradientColor2 = value; }
        }

        public List<Image> ImageList
        {
            get { return _imageList; }
            set { _imageList = value; }
        }

        public CursorBuilderFileCopy(int itemNumber)
        {
            _itemNumber = itemNumber;

            // The background has alpha 0. MakeTransparent at the end of CursorBitmap also clears
            // any remaining pixels of exactly this color.
            _colorBackground = Color.FromArgb(0, Color.WhiteSmoke);

            _text = "Copy";

            _textFont = new Font(FontFamily.GenericSansSerif, 10);
            _textColor = Color.Blue;

            _numFont = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold);
            _numColor = Color.Black;

            _textRectBorderColor = Color.SlateGray;
            _textRectGradientColor1 = Color.Gainsboro;
            _textRectGradientColor2 = Color.LavenderBlush;

            _crossBorderColor = Color.Black;
            _crossGradientColor1 = Color.DarkBlue;
            _crossGradientColor2 = Color.Snow;
            
            _filesFrameBorderColor = Color.Blue;
            _filesFrameGradientColor1 = Color.FromArgb(255, Color.RoyalBlue);
            _filesFrameGradientColor2 = Color.FromArgb(255, Color.White);
            
            textSize = TextSize(_text, _textFont);
            // The cross is 2 pixels shorter than the text line, so it fits inside the label's
            // inner height.
            crossSize = textSize.Height - 2f;
            fileSymbolFrameSize = 80f;
            
            startPointRect = new Point(1, 1);
            startPointCross = new Point(startPointRect.X + 2, startPointRect.Y + 2);
            // Cross and text both sit 2 pixels below the label's top. The text begins 2 pixels
            // past the cross's right edge.
            startPointText = new Point(startPointRect.X + (int)crossSize + 4, startPointRect.Y + 2);
        }

        public CursorBuilderFileCopy(int itemNumber, List<Image> imageList) : this(itemNumber)
        {
            _imageList = imageList;
        }

        /// <summary>
        /// The three images are stored and drawn in this order, so img3 ends up on top.
        /// </summary>
        public CursorBuilderFileCopy(int itemNumber, Image img1, Image img2, Image img3) : this(itemNumber)
        {
            _imageList = new List<Image>(3);
            _imageList.Add(img1);
            _imageList.Add(img2);
            _imageList.Add(img3);
        }

        public Bitmap CursorBitmap()
        {
            // The margins of 25 and 10 pixels leave room for the frame, which starts at crossSize
            // + 80 on the x axis and at text height + 8 on the y axis; a text wider than 80 pixels
            // adds its extra width.
            int imgWidth = (int)(System.Math.Max(textSize.Width, fileSymbolFrameSize) + crossSize + fileSymbolFrameSize + 25);
            int imgHeight = (int)(textSize.Height + crossSize + fileSymbolFrameSize + 10);

            _cursorBitmap = new Bitmap(imgWidth, imgHeight, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);

            Graphics gBmp = Graphics.FromImage(_cursorBitmap);
            
            gBmp.Clear(_colorBackground);
            gBmp.SmoothingMode = SmoothingMode.AntiAlias;

            DrawTextRectangle(gBmp);
            
            DrawCross(gBmp);

            DrawText(gBmp, _text, _textFont, _textColor, startPointText.X, startPointText.Y);

            // Frame, images and badge are drawn only when there is at least one image. The badge
            // comes last so it overlaps the frame.
            if (_imageList != null && _imageList.Count > 0)
            {
                DrawFileSymbolRectangle(gBmp);

                DrawFileSymbol(gBmp);

                DrawNumber(gBmp);
            }

            _cursorBitmap.MakeTransparent(_colorBackground);
            gBmp.Dispose();

            return _cursorBitmap;
        }

        private void DrawTextRectangle(Graphics g)
        {
            // Horizontally, the label spans the cross, the text and a 4-pixel margin. Vertically,
            // it spans the text height plus 4.
            Rectangle rect = new Rectangle(startPointRect.X, startPointRect.Y, (int)(crossSize + textSize.Width + 4), (int)textSize.Height + 4);

            Brush gradi = new LinearGradientBrush(rect, _textRectGradientColor1, _textRectGradientColor2, 90);
            Pen pen = new Pen(_textRectBorderColor, 1.5f);
            GraphicsPath path = new GraphicsPath();

            // Draw 4 arcs with diameter of 7 pixels
            path.AddArc(rect.X, rect.Y, 7, 7, 180, 90);
            path.AddArc(rect.X + rect.Width - 7, rect.Y, 7, 7, 270, 90);
            path.AddArc(rect.X + rect.Width - 7, rect.Y + rect.Height - 7, 7, 7, 0, 90);
            path.AddArc(rect.X, rect.Y + rect.Height - 7, 7, 7, 90, 90);
            // CloseAllFigures joins the four corner arcs, added clockwise from the top left, with
            // straight edges into one rounded outline.
            path.CloseAllFigures();
            
            // Fill and border the rectangle with rounded corners
            g.FillPath(gradi, path);
            // Stroking after the fill keeps the 1.5-pixel border on top of the gradient.
            g.DrawPath(pen, path);

            gradi.Dispose();
            pen.Dispose();
            path.Dispose();
        }

        private void DrawCross(Graphics g)
        {
            // Same position as the startPointCross field, recomputed here as floats.
            PointF startPointCross = new PointF(startPointRect.X + 2, startPointRect.Y + 2);
            // Splits the cross square into thirds; the twelve points walk the plus outline
            // clockwise from the top arm's left corner. With crossSize 15 and the square starting
            // at (3,3), cross3 is 5, p1 is (8,3) and p4 is (18,8).
            var cross3 = crossSize / 3f;

            PointF p1 = new PointF(cross3 + startPointCross.X, 0f + startPointCross.Y);
            PointF p2 = new PointF((2f * cross3) + startPointCross.X, 0f + startPointCross.Y);
            PointF p3 = new PointF((2f * cross3) + startPointCross.X, cross3 + startPointCross.Y);

            PointF p4 = new PointF(crossSize + startPointCross.X, cross3 + startPointCross.Y);
            PointF p5 = new PointF(crossSize + startPointCross.X, (2f * cross3) + startPointCross.Y);
            PointF p6 = new PointF((2f * cross3) + startPointCross.X, (2f * cross3) + startPointCross.Y);

            PointF p7 = new PointF((2f * cross3) + startPointCross.X, crossSize + startPointCross.Y);
            PointF p8 = new PointF(cross3 + startPointCross.X, crossSize + startPointCross.Y);
            PointF p9 = new PointF(cross3 + startPointCross.X, (2f * cross3) + startPointCross.Y);

            PointF p10 = new PointF(0f + startPointCross.X, (2f * cross3) + startPointCross.Y);
            PointF p11 = new PointF(0f + startPointCross.X, cross3 + startPointCross.Y);
            PointF p12 = new PointF(cross3 + startPointCross.X, cross3 + startPointCross.Y);
            
            // Draw a Cross with 12 points
            PointF[] points = { p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12 };

            Brush gradi = new LinearGradientBrush(new Rectangle((int)startPointCross.X, (int)startPointCross.Y, (int)(startPointCross.X + crossSize), (int)(startPointCross.Y + crossSize)), _crossGradientColor1, _crossGradientColor2, 90);
            Pen pen = new Pen(_crossBorderColor, 1.5f);

            // Fill and border the cross
            g.FillPolygon(gradi, points);
            g.DrawPolygon(pen, points);
            
            gradi.Dispose();
            pen.Dispose();
        }

        private void DrawFileSymbolRectangle(Graphics g)
        {
            // Places the frame crossSize plus 80 pixels from the left and 8 pixels below the text
            // height. The position is stored for DrawFileSymbol and DrawNumber.
            startPointFilesFrame = new Point((int)crossSize + (int)fileSymbolFrameSize,(int)textSize.Height + 8);
            rectFilePreview = new Rectangle(startPointFilesFrame.X, startPointFilesFrame.Y, (int)fileSymbolFrameSize, (int)fileSymbolFrameSize);

            Brush gradi = new LinearGradientBrush(rectFilePreview, _filesFrameGradientColor1, _filesFrameGradientColor2, 90);
            Pen pen = new Pen(_filesFrameBorderColor, 1.5f);
            GraphicsPath path = new GraphicsPath();

            // Draw 4 arcs with diameter of 15 pixels
            path.AddArc(rectFilePreview.X, rectFilePreview.Y, 15, 15, 180, 90);
            path.AddArc(rectFilePreview.X + rectFilePreview.Width - 15, rectFilePreview.Y, 15, 15, 270, 90);
            path.AddArc(rectFilePreview.X + rectFilePreview.Width - 15, rectFilePreview.Y + rectFilePreview.Height - 15, 15, 15, 0, 90);
            path.AddArc(rectFilePreview.X, rectFilePreview.Y + rectFilePreview.Height - 15, 15, 15, 90, 90);
            path.CloseAllFigures();

            // Fill and border the rectangle with rounded corners
            g.FillPath(gradi, path);
            g.DrawPath(pen, path);

            gradi.Dispose();
            pen.Dispose();
            path.Dispose();
        }

        private void DrawFileSymbol(Graphics g)
        {
            // Each image is fitted into a 70 by 70 box, keeping its aspect ratio. A 200 by 100
            // image has proportion 2 and becomes 70 by 35, centered at offsets 5 and 22 inside the
            // frame.
            int maxWidth = (int)fileSymbolFrameSize - 10;
            int maxHeight = (int)fileSymbolFrameSize - 10;

            int newWidth = maxWidth;
            int newHeight = maxHeight;

            int x = 3;
            int y = 3;

            double proportion;

            if (_imageList != null && _imageList.Count > 0)
            {
                for (int i = 0; i < _imageList.Count; i++)
                {
                    proportion = (double)_imageList[i].Width / (double)_imageList[i].Height;

                    if (proportion == 1)
                    {
                        newWidth = maxWidth;
                        newHeight = maxHeight;
                    }

                    if (proportion > 1)
                    {
                        newWidth = maxWidth;
                        newHeight = (int)(maxHeight / proportion);
                    }

                    if (proportion < 1)
                    {
                        newWidth = (int)(proportion * maxWidth);
                        newHeight = maxHeight;
                    }

                    // Each list entry is replaced by its resized copy and the original image is
                    // disposed. The caller's images are therefore disposed after this, and a
                    // second CursorBitmap call resizes the copies again.
                    Bitmap imgFile = new Bitmap(_imageList[i], new Size(newWidth, newHeight));
                    _imageList[i].Dispose();
                    _imageList[i] = imgFile;

                    x = (int)((fileSymbolFrameSize - _imageList[i].Width) / 2);
                    y = (int)((fileSymbolFrameSize - _imageList[i].Height) / 2);

                    // All images land at the same centered spot, so each covers the ones drawn
                    // before it where they overlap.
                    Rectangle imageBounds = new Rectangle(rectFilePreview.X + x, rectFilePreview.Y + y, newWidth, newHeight);
                    g.DrawImage(_imageList[i], imageBounds);
                }
            }
        }

        private void DrawNumber(Graphics g)
        {
            SizeF szNum = TextSize(_itemNumber.ToString(), _numFont);
            int ellipseSize = 0;

            // The badge is a circle 3 pixels larger than the longer side of the number text. A
            // number measuring 12 by 17 gives a 20-pixel circle.
            ellipseSize = (int)(szNum.Width > szNum.Height ? szNum.Width : szNum.Height);
            ellipseSize = ellipseSize + 3;

            // The badge sits 5 pixels left of and 2 pixels above the frame's corner, overlapping
            // its edge.
            int xPos = startPointFilesFrame.X - 5;
            int yPos = startPointFilesFrame.Y - 2;

            RectangleF rec = new RectangleF(xPos, yPos, ellipseSize, ellipseSize);

            // These badge colors are fixed here and do not depend on the cross or frame
            // properties.
            Brush circle = new LinearGradientBrush(rec, Color.Red, Color.Yellow, 90);
            g.FillEllipse(circle, rec);

            Brush bNum = new SolidBrush(_numColor);
            float numPosX = xPos + rec.Width / 2 - szNum.Width / 2;
            float numPosY = yPos + rec.Height / 2 - szNum.Height / 2;
            g.DrawString(_itemNumber.ToString(), _numFont, bNum, numPosX, numPosY);

            g.Save();

            bNum.Dispose();
            circle.Dispose();
        }
    }
}
