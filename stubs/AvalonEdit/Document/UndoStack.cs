// Stand-in for AvalonEdit's UndoStack: keeps the document text before each change (a group of
// changes counts as one step) so that the last step can be undone.
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Document
{
    public class UndoStack
    {
        private readonly TextDocument _document;
        private readonly Stack<string> _steps = new Stack<string>();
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
                _document.SetTextWithoutUndo(text);
            }
        }

        internal void Push(string textBefore)
        {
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
