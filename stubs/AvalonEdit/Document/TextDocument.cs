// Stand-in for AvalonEdit's TextDocument: the text of the editor with line and offset lookups,
// changes and the change notifications the editor view follows.
using System;
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Document
{
    public class TextDocument
    {
        private string _text = "";
        private List<int> _lineStarts;
        private int _updateDepth;
        private bool _changedInUpdate;

        public TextDocument()
        {
            UndoStack = new UndoStack(this);
        }

        /// <summary>
        /// Raised after each change with its offset, the removed and the inserted length.
        /// </summary>
        public event EventHandler<TextChangeEventArgs> Changed;

        /// <summary>
        /// Raised once after a change or, inside BeginUpdate/EndUpdate, once at EndUpdate.
        /// </summary>
        public event EventHandler TextChanged;

        public UndoStack UndoStack { get; }

        public string Text
        {
            get { return _text; }
            set { Replace(0, _text.Length, value ?? ""); }
        }

        public int TextLength
        {
            get { return _text.Length; }
        }

        public int LineCount
        {
            get { return LineStarts.Count; }
        }

        private List<int> LineStarts
        {
            get
            {
                if (_lineStarts == null)
                {
                    var starts = new List<int> { 0 };
                    for (int i = 0; i < _text.Length; i++)
                    {
                        if (_text[i] == '\r')
                        {
                            if (i + 1 < _text.Length && _text[i + 1] == '\n')
                            {
                                i++;
                            }
                            starts.Add(i + 1);
                        }
                        else if (_text[i] == '\n')
                        {
                            starts.Add(i + 1);
                        }
                    }
                    _lineStarts = starts;
                }
                return _lineStarts;
            }
        }

        public void Insert(int offset, string text)
        {
            Replace(offset, 0, text);
        }

        public void Remove(int offset, int length)
        {
            Replace(offset, length, "");
        }

        public void Replace(ISegment segment, string text)
        {
            Replace(segment.Offset, segment.Length, text);
        }

        public void Replace(int offset, int length, string text)
        {
            if (offset < 0 || length < 0 || offset + length > _text.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(offset));
            }
            text = text ?? "";
            if (length == 0 && text.Length == 0)
            {
                return;
            }
            UndoStack.Push(_text);
            _text = _text.Substring(0, offset) + text + _text.Substring(offset + length);
            _lineStarts = null;
            Changed?.Invoke(this, new TextChangeEventArgs(offset, length, text.Length));
            if (_updateDepth > 0)
            {
                _changedInUpdate = true;
            }
            else
            {
                TextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void SetTextWithoutUndo(string text)
        {
            int length = _text.Length;
            _text = text;
            _lineStarts = null;
            Changed?.Invoke(this, new TextChangeEventArgs(0, length, text.Length));
            TextChanged?.Invoke(this, EventArgs.Empty);
        }

        public string GetText(int offset, int length)
        {
            return _text.Substring(offset, length);
        }

        public string GetText(ISegment segment)
        {
            return GetText(segment.Offset, segment.Length);
        }

        public DocumentLine GetLineByNumber(int number)
        {
            if (number < 1 || number > LineCount)
            {
                throw new ArgumentOutOfRangeException(nameof(number));
            }
            int start = LineStarts[number - 1];
            int end = number < LineCount ? LineStarts[number] : _text.Length;
            // The line itself ends before its line break ("\r\n", "\r" or "\n").
            if (number < LineCount)
            {
                end--;
                if (end > start && _text[end] == '\n' && _text[end - 1] == '\r')
                {
                    end--;
                }
            }
            return new DocumentLine(this, number, start, end - start);
        }

        public DocumentLine GetLineByOffset(int offset)
        {
            if (offset < 0 || offset > _text.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(offset));
            }
            int index = LineStarts.BinarySearch(offset);
            if (index < 0)
            {
                index = ~index - 1;
            }
            return GetLineByNumber(index + 1);
        }

        public int GetOffset(TextLocation location)
        {
            return GetOffset(location.Line, location.Column);
        }

        public int GetOffset(int line, int column)
        {
            DocumentLine documentLine = GetLineByNumber(Math.Max(1, Math.Min(line, LineCount)));
            int col = Math.Max(1, Math.Min(column, documentLine.Length + 1));
            return documentLine.Offset + col - 1;
        }

        public TextLocation GetLocation(int offset)
        {
            DocumentLine line = GetLineByOffset(offset);
            return new TextLocation(line.LineNumber, offset - line.Offset + 1);
        }

        public void BeginUpdate()
        {
            if (_updateDepth == 0)
            {
                _changedInUpdate = false;
            }
            _updateDepth++;
            UndoStack.StartContinuedUndoGroup();
        }

        public void EndUpdate()
        {
            if (_updateDepth == 0)
            {
                return;
            }
            UndoStack.EndUndoGroup();
            _updateDepth--;
            if (_updateDepth == 0 && _changedInUpdate)
            {
                _changedInUpdate = false;
                TextChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class TextChangeEventArgs : EventArgs
    {
        public TextChangeEventArgs(int offset, int removalLength, int insertionLength)
        {
            Offset = offset;
            RemovalLength = removalLength;
            InsertionLength = insertionLength;
        }

        public int Offset { get; }

        public int RemovalLength { get; }

        public int InsertionLength { get; }

        /// <summary>
        /// Where a position of the old text lies in the new text: positions after the change move
        /// with it, positions inside the removed part go to the end of the inserted text.
        /// </summary>
        public int GetNewOffset(int oldOffset)
        {
            if (oldOffset >= Offset + RemovalLength)
            {
                return oldOffset + InsertionLength - RemovalLength;
            }
            if (oldOffset > Offset)
            {
                return Offset + InsertionLength;
            }
            return oldOffset;
        }
    }
}
