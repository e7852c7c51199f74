// Stand-in for AvalonEdit's UndoStack: keeps the document text before each change (a group of
// changes counts as one step) so that the last step can be undone, and an undone step redone.
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Document
{
    public class UndoStack
    {
        private readonly TextDocument _document;
        private readonly Stack<string> _steps = new Stack<string>();
        private readonly Stack<string> _undone = new Stack<string>();
        private int _groupDepth;
        private bool _groupHasStep;

        internal UndoStack(TextDocument document)
        {
            _document = document;
        }

        public bool CanUndo
        {
            get { return _steps.Count > 0; }
        }

        public bool CanRedo
        {
            get { return _undone.Count > 0; }
        }

        /// <summary>
        /// Forgets every step: what comes next starts a new history.
        /// </summary>
        public void ClearAll()
        {
            _steps.Clear();
            _undone.Clear();
        }

        public void StartContinuedUndoGroup()
        {
            if (_groupDepth == 0)
            {
                _groupHasStep = false;
            }
            _groupDepth++;
        }

        public void EndUndoGroup()
        {
            if (_groupDepth > 0)
            {
                _groupDepth--;
            }
        }

        public void Undo()
        {
            if (_steps.Count > 0)
            {
                string text = _steps.Pop();
                _undone.Push(_document.Text);
                _document.SetTextWithoutUndo(text);
            }
        }

        public void Redo()
        {
            if (_undone.Count > 0)
            {
                string text = _undone.Pop();
                _steps.Push(_document.Text);
                _document.SetTextWithoutUndo(text);
            }
        }

        internal void Push(string textBefore)
        {
            // A new change ends what could be redone.
            _undone.Clear();
            if (_groupDepth > 0)
            {
                if (_groupHasStep)
                {
                    return;
                }
                _groupHasStep = true;
            }
            _steps.Push(textBefore);
        }
    }
}
