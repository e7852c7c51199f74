// Stand-in for AvalonEdit's ICompletionData: one entry of a completion list.
using System;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit.CodeCompletion
{
    public interface ICompletionData
    {
        /// <summary>
        /// The text the list is filtered by.
        /// </summary>
        string Text { get; }

        /// <summary>
        /// What the list shows.
        /// </summary>
        object Content { get; }

        object Description { get; }

        /// <summary>
        /// Puts the entry into the text area in place of completionSegment.
        /// </summary>
        void Complete(TextArea textArea, ISegment completionSegment, EventArgs insertionRequestEventArgs);
    }
}
