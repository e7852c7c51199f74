// Stand-in for AvalonEdit's TextArea: the editing surface. Here a WPF TextBox that shows the
// document, keeps it in step with what the user types and raises TextEntered.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Rendering;

namespace ICSharpCode.AvalonEdit.Editing
{
    public class TextArea : TextBox
    {
        private TextDocument _document;
        private bool _syncing;

        public TextArea()
        {
            AcceptsReturn = true;
            AcceptsTab = true;
            TextWrapping = TextWrapping.NoWrap;
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            FontFamily = new FontFamily("Consolas, Courier New");
            // Transparent, so the text view behind it shows the background renderers.
            Background = Brushes.Transparent;
            BorderThickness = new Thickness(0);
            IsUndoEnabled = false;
            TextView = new TextView(this);

            CommandBindings.Add(new CommandBinding(ApplicationCommands.Paste, (s, e) => Paste(), (s, e) => e.CanExecute = !IsReadOnly));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Copy, (s, e) => Copy(), (s, e) => e.CanExecute = SelectionLength > 0));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Cut, (s, e) => Cut(), (s, e) => e.CanExecute = SelectionLength > 0));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Undo, (s, e) => Document.UndoStack.Undo(), (s, e) => e.CanExecute = Document.UndoStack.CanUndo));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Redo, (s, e) => Document.UndoStack.Redo(), (s, e) => e.CanExecute = Document.UndoStack.CanRedo));
            CommandBindings.Add(new CommandBinding(AvalonEditCommands.IndentSelection, (s, e) => IndentSelection()));

            Document = new TextDocument();
        }

        /// <summary>
        /// Raised after the user has typed text into the area.
        /// </summary>
        public event TextCompositionEventHandler TextEntered;

        public TextView TextView { get; }

        public TextDocument Document
        {
            get { return _document; }
            set
            {
                if (_document != null)
                {
                    _document.Changed -= Document_Changed;
                }
                _document = value ?? new TextDocument();
                _document.Changed += Document_Changed;
                ShowDocumentText(null);
            }
        }

        /// <summary>
        /// A change made through the document is shown, with caret and selection moved along.
        /// </summary>
        private void Document_Changed(object sender, TextChangeEventArgs e)
        {
            if (Text != _document.Text)
            {
                ShowDocumentText(e);
            }
            TextView.InvalidateVisual();
        }

        private void ShowDocumentText(TextChangeEventArgs change)
        {
            int start = SelectionStart;
            int end = SelectionStart + SelectionLength;
            _syncing = true;
            try
            {
                Text = _document.Text;
            }
            finally
            {
                _syncing = false;
            }
            if (change != null)
            {
                start = change.GetNewOffset(start);
                end = change.GetNewOffset(end);
            }
            start = Math.Min(start, Text.Length);
            end = Math.Max(start, Math.Min(end, Text.Length));
            Select(start, end - start);
        }

        /// <summary>
        /// What the user typed goes into the document as the one range that differs.
        /// </summary>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (_syncing || _document == null)
            {
                return;
            }
            string oldText = _document.Text;
            string newText = Text;
            if (oldText == newText)
            {
                return;
            }
            int prefix = 0;
            int max = Math.Min(oldText.Length, newText.Length);
            while (prefix < max && oldText[prefix] == newText[prefix])
            {
                prefix++;
            }
            int suffix = 0;
            while (suffix < max - prefix && oldText[oldText.Length - 1 - suffix] == newText[newText.Length - 1 - suffix])
            {
                suffix++;
            }
            _document.Replace(prefix, oldText.Length - prefix - suffix, newText.Substring(prefix, newText.Length - prefix - suffix));
        }

        protected override void OnTextInput(TextCompositionEventArgs e)
        {
            base.OnTextInput(e);
            TextEntered?.Invoke(this, e);
        }

        protected override void OnSelectionChanged(RoutedEventArgs e)
        {
            base.OnSelectionChanged(e);
            TextView.InvalidateVisual();
        }

        /// <summary>
        /// Files and lists of file names are left to the editor's own drop handlers.
        /// </summary>
        private static bool IsFileData(DragEventArgs e)
        {
            return e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(typeof(List<string>));
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            if (!IsFileData(e))
            {
                base.OnDragEnter(e);
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            if (IsFileData(e))
            {
                e.Effects = DragDropEffects.Copy;
                e.Handled = true;
                return;
            }
            base.OnDragOver(e);
        }

        protected override void OnDrop(DragEventArgs e)
        {
            if (!IsFileData(e))
            {
                base.OnDrop(e);
            }
        }

        /// <summary>
        /// Puts a tab in front of every line the selection touches, or at the caret.
        /// </summary>
        private void IndentSelection()
        {
            if (SelectionLength == 0)
            {
                _document.Insert(SelectionStart, "\t");
                return;
            }
            DocumentLine first = _document.GetLineByOffset(SelectionStart);
            DocumentLine last = _document.GetLineByOffset(SelectionStart + SelectionLength);
            _document.BeginUpdate();
            for (int line = last.LineNumber; line >= first.LineNumber; line--)
            {
                _document.Insert(_document.GetLineByNumber(line).Offset, "\t");
            }
            _document.EndUpdate();
        }
    }
}
