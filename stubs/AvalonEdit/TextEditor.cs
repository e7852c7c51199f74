// Stand-in for AvalonEdit's TextEditor: the editor control the XAML places. It holds the
// document, the text area (a plain WPF text box) and the text view behind it.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Highlighting;

namespace ICSharpCode.AvalonEdit
{
    public class TextEditor : ContentControl
    {
        private readonly DispatcherTimer _hoverTimer;
        private bool _hovering;
        private MouseEventArgs _lastMouseMove;

        public TextEditor()
        {
            TextArea = new TextArea();
            Document = TextArea.Document;
            var grid = new Grid { Background = Brushes.White };
            grid.Children.Add(TextArea.TextView);
            grid.Children.Add(TextArea);
            Content = grid;
            Focusable = false;

            _hoverTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(400) };
            _hoverTimer.Tick += HoverTimer_Tick;
        }

        /// <summary>
        /// Raised after each change of the document text.
        /// </summary>
        public event EventHandler TextChanged;

        /// <summary>
        /// Raised when the mouse rests over the editor.
        /// </summary>
        public event MouseEventHandler MouseHover;

        /// <summary>
        /// Raised when the mouse moves on or leaves after a MouseHover.
        /// </summary>
        public event MouseEventHandler MouseHoverStopped;

        public TextArea TextArea { get; }

        public TextEditorOptions Options { get; } = new TextEditorOptions();

        public TextDocument Document
        {
            get { return TextArea.Document; }
            set
            {
                TextArea.Document.TextChanged -= Document_TextChanged;
                TextArea.Document = value;
                TextArea.Document.TextChanged += Document_TextChanged;
            }
        }

        /// <summary>
        /// A text set here starts a new undo history, with the caret at the start.
        /// </summary>
        public string Text
        {
            get { return Document.Text; }
            set
            {
                Document.Text = value;
                Document.UndoStack.ClearAll();
                CaretOffset = 0;
            }
        }

        public IHighlightingDefinition SyntaxHighlighting { get; set; }

        public bool ShowLineNumbers { get; set; }

        public string SelectedText
        {
            get { return TextArea.SelectedText; }
            set
            {
                int start = TextArea.SelectionStart;
                Document.Replace(start, TextArea.SelectionLength, value ?? "");
                TextArea.Select(start, (value ?? "").Length);
            }
        }

        public int SelectionStart
        {
            get { return TextArea.SelectionStart; }
            set { TextArea.Select(Math.Min(value, Document.TextLength), 0); }
        }

        public int SelectionLength
        {
            get { return TextArea.SelectionLength; }
            set { TextArea.Select(TextArea.SelectionStart, Math.Min(value, Document.TextLength - TextArea.SelectionStart)); }
        }

        public int CaretOffset
        {
            get { return TextArea.CaretIndex; }
            set { TextArea.CaretIndex = Math.Max(0, Math.Min(value, Document.TextLength)); }
        }

        private void Document_TextChanged(object sender, EventArgs e)
        {
            TextChanged?.Invoke(this, e);
        }

        public void Copy()
        {
            TextArea.Copy();
        }

        public void Cut()
        {
            TextArea.Cut();
        }

        public void Paste()
        {
            TextArea.Paste();
        }

        public void SelectAll()
        {
            TextArea.SelectAll();
        }

        public void ScrollToLine(int line)
        {
            TextArea.ScrollToLine(Math.Max(0, Math.Min(line, Document.LineCount) - 1));
        }

        public void ScrollTo(int line, int column)
        {
            ScrollToLine(line);
        }

        /// <summary>
        /// The line and column under a point given relative to the editor; beside a line's text or
        /// on an empty line the nearest position on that line; null below or above the text.
        /// </summary>
        public TextViewPosition? GetPositionFromPoint(Point point)
        {
            Point inArea = TranslatePoint(point, TextArea);
            int index = TextArea.GetCharacterIndexFromPoint(inArea, false);
            for (int line = TextArea.GetFirstVisibleLineIndex(); index < 0 && line >= 0 && line <= TextArea.GetLastVisibleLineIndex(); line++)
            {
                Rect start = TextArea.GetRectFromCharacterIndex(TextArea.GetCharacterIndexFromLineIndex(line));
                if (inArea.Y >= start.Top && inArea.Y < start.Bottom)
                {
                    DocumentLine documentLine = Document.GetLineByNumber(line + 1);
                    index = inArea.X < start.Left ? documentLine.Offset : documentLine.EndOffset;
                }
            }
            if (index < 0)
            {
                return null;
            }
            TextLocation location = Document.GetLocation(index);
            return new TextViewPosition(location.Line, location.Column);
        }

        /// <summary>
        /// Focus given to the editor goes on to its text area.
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (e.NewFocus == this)
            {
                TextArea.Focus();
            }
        }

        public new bool Focus()
        {
            return TextArea.Focus();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            _lastMouseMove = e;
            StopHover(e);
            _hoverTimer.Stop();
            _hoverTimer.Start();
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            _hoverTimer.Stop();
            StopHover(e);
        }

        private void HoverTimer_Tick(object sender, EventArgs e)
        {
            _hoverTimer.Stop();
            if (_lastMouseMove != null && IsMouseOver)
            {
                _hovering = true;
                MouseHover?.Invoke(this, new MouseEventArgs(Mouse.PrimaryDevice, Environment.TickCount));
            }
        }

        private void StopHover(MouseEventArgs e)
        {
            if (_hovering)
            {
                _hovering = false;
                MouseHoverStopped?.Invoke(this, e);
            }
        }
    }
}
