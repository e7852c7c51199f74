// Stand-in for the HTML editor GuruComponents.Netrix (not available): the editor's events.
using System;
using System.Drawing;
using GuruComponents.Netrix.WebEditing.Elements;

namespace GuruComponents.Netrix.Events
{
    public delegate void ShowContextMenuEventHandler(object sender, ShowContextMenuEventArgs e);

    public class ShowContextMenuEventArgs : EventArgs
    {
        public ShowContextMenuEventArgs(Point location)
        {
            Location = location;
        }

        /// <summary>
        /// Where the menu was asked for, in screen coordinates.
        /// </summary>
        public Point Location { get; private set; }
    }

    public delegate void HtmlElementChangedHandler(object sender, HtmlElementChangedEventArgs e);

    public class HtmlElementChangedEventArgs : EventArgs
    {
        public HtmlElementChangedEventArgs(IElement currentElement)
        {
            CurrentElement = currentElement;
        }

        /// <summary>
        /// The innermost element around the caret; null outside any element.
        /// </summary>
        public IElement CurrentElement { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(int start, int length)
        {
            Start = start;
            Length = length;
        }

        public int Start { get; private set; }

        public int Length { get; private set; }
    }
}
