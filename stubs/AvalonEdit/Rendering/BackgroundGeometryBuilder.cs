// Stand-in for AvalonEdit's BackgroundGeometryBuilder: rounded rectangles around the visible
// parts of text segments, line by line.
using System;
using System.Windows;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Rendering
{
    public class BackgroundGeometryBuilder
    {
        private readonly GeometryGroup _group = new GeometryGroup();

        public double CornerRadius { get; set; }

        public void AddSegment(TextView textView, ISegment segment)
        {
            var textArea = textView.TextArea;
            TextDocument document = textArea.Document;
            int start = Math.Max(0, segment.Offset);
            int end = Math.Min(document.TextLength, segment.EndOffset);
            var view = new Rect(0, 0, textArea.ActualWidth, textArea.ActualHeight);
            while (start < end)
            {
                DocumentLine line = document.GetLineByOffset(start);
                int pieceEnd = Math.Min(end, line.EndOffset);
                Rect first = textArea.GetRectFromCharacterIndex(start);
                Rect last = textArea.GetRectFromCharacterIndex(pieceEnd);
                if (!first.IsEmpty && !last.IsEmpty)
                {
                    var rect = new Rect(first.Left, first.Top, Math.Max(0, last.Left - first.Left), first.Height);
                    if (rect.IntersectsWith(view))
                    {
                        _group.Children.Add(new RectangleGeometry(rect, CornerRadius, CornerRadius));
                    }
                }
                if (line.NextLine == null)
                {
                    break;
                }
                start = Math.Max(pieceEnd, line.NextLine.Offset);
            }
        }

        /// <summary>
        /// Null when no part of the added segments is visible.
        /// </summary>
        public Geometry CreateGeometry()
        {
            return _group.Children.Count > 0 ? _group : null;
        }
    }
}
