using System;

namespace InformationManagerWin.UILogic
{
    /// <summary>
    /// Tells the editor what an auto-completion inserted and where its caret belongs.
    /// </summary>
    public class AutoFillEventArgs : EventArgs
    {
        public AutoFillEventArgs(string completionText, int carretPos)
        {
            CompletionText = completionText;
            CarretPos = carretPos;
        }

        /// <summary>
        /// The inserted text.
        /// </summary>
        public string CompletionText { get; }

        /// <summary>
        /// Caret index inside CompletionText, e.g. 5 for src="" (between the quotes).
        /// </summary>
        public int CarretPos { get; }
    }
}
