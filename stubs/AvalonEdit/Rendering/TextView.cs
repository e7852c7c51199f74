// Stand-in for AvalonEdit's TextView: lies behind the text area and lets the background
// renderers draw there.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit.Rendering
{
    public class TextView : FrameworkElement
    {
        internal TextView(TextArea textArea)
        {
            TextArea = textArea;
            IsHitTestVisible = false;
            textArea.AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler((s, e) => InvalidateVisual()));
        }

        internal TextArea TextArea { get; }

        public IList<IBackgroundRenderer> BackgroundRenderers { get; } = new List<IBackgroundRenderer>();

        public void InvalidateLayer(KnownLayer knownLayer)
        {
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            foreach (IBackgroundRenderer renderer in BackgroundRenderers)
            {
                renderer.Draw(this, drawingContext);
            }
        }
    }
}
