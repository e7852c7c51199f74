// Stand-in for AvalonEdit's CompletionWindow: a small window at the caret with a completion list.
// Typing filters it; Up/Down choose, Enter/Tab or a double click insert, Escape closes.
using System;
using System.Windows;
using System.Windows.Input;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit.CodeCompletion
{
    public class CompletionWindow : Window
    {
        private readonly TextArea _textArea;
        private bool _closed;

        public CompletionWindow(TextArea textArea)
        {
            _textArea = textArea;
            StartOffset = textArea.CaretIndex;
            EndOffset = StartOffset;
            CompletionList = new CompletionList();
            Content = CompletionList;
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            ShowActivated = false;
            Topmost = true;
            Width = 220;
            Height = 160;

            CompletionList.ListBox.MouseDoubleClick += (s, e) => RequestInsertion(e);
            _textArea.PreviewKeyDown += TextArea_PreviewKeyDown;
            _textArea.Document.Changed += Document_Changed;
            _textArea.LostKeyboardFocus += TextArea_LostKeyboardFocus;
            Closed += (s, e) =>
            {
                _closed = true;
                _textArea.PreviewKeyDown -= TextArea_PreviewKeyDown;
                _textArea.Document.Changed -= Document_Changed;
                _textArea.LostKeyboardFocus -= TextArea_LostKeyboardFocus;
            };
        }

        public CompletionList CompletionList { get; }

        /// <summary>
        /// Start of the text that the chosen entry replaces.
        /// </summary>
        public int StartOffset { get; set; }

        /// <summary>
        /// End of the text that the chosen entry replaces; follows the caret while typing.
        /// </summary>
        public int EndOffset { get; set; }

        public new void Show()
        {
            Rect caret = _textArea.GetRectFromCharacterIndex(_textArea.CaretIndex);
            if (!caret.IsEmpty)
            {
                Point screen = _textArea.PointToScreen(caret.BottomLeft);
                Left = screen.X;
                Top = screen.Y;
            }
            CompletionList.ApplyFilter(CurrentFilter());
            base.Show();
        }

        private string CurrentFilter()
        {
            int length = EndOffset - StartOffset;
            if (StartOffset < 0 || length <= 0 || EndOffset > _textArea.Document.TextLength)
            {
                return "";
            }
            return _textArea.Document.GetText(StartOffset, length);
        }

        private void Document_Changed(object sender, TextChangeEventArgs e)
        {
            // Text typed at the start of the range stays in it: the start moves only for changes
            // in front of it.
            if (e.Offset < StartOffset)
            {
                StartOffset = e.GetNewOffset(StartOffset);
            }
            EndOffset = e.GetNewOffset(EndOffset);
            if (EndOffset < StartOffset)
            {
                CloseWindow();
                return;
            }
            CompletionList.ApplyFilter(CurrentFilter());
        }

        private void TextArea_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!IsKeyboardFocusWithin)
            {
                CloseWindow();
            }
        }

        private void TextArea_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Up:
                    CompletionList.MoveSelection(-1);
                    e.Handled = true;
                    break;
                case Key.Down:
                    CompletionList.MoveSelection(1);
                    e.Handled = true;
                    break;
                case Key.Enter:
                case Key.Tab:
                    e.Handled = RequestInsertion(e);
                    break;
                case Key.Escape:
                    CloseWindow();
                    e.Handled = true;
                    break;
            }
        }

        private bool RequestInsertion(EventArgs e)
        {
            ICompletionData item = CompletionList.SelectedItem;
            if (item == null)
            {
                CloseWindow();
                return false;
            }
            var segment = new TextSegment { StartOffset = StartOffset, Length = Math.Max(0, EndOffset - StartOffset) };
            item.Complete(_textArea, segment, e);
            CloseWindow();
            return true;
        }

        private void CloseWindow()
        {
            if (!_closed)
            {
                Close();
            }
        }
    }
}
