using System;
using System.Collections.Generic;
using DALogic.AutoFillTags;
using ICSharpCode.AvalonEdit.CodeCompletion;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;

namespace InformationManagerWin.UILogic
{
    /// <summary>
    /// One entry of the HTML auto-completion: a tag, an attribute or an attribute value. The entry
    /// replaces what was typed of it; then AutoFillCompleted tells the editor where to put the caret.
    /// </summary>
    public class AutoFillData : ICompletionData
    {
        public delegate void AutoFillCompletedEventHandler(object sender, AutoFillEventArgs e);

        public event AutoFillCompletedEventHandler AutoFillCompleted;

        /// <summary>
        /// Elements without content and closing tag.
        /// </summary>
        private static readonly HashSet<string> VoidTags = new HashSet<string>
        {
            "!DOCTYPE", "area", "base", "br", "col", "embed", "hr", "img", "input", "link", "meta", "source", "track", "wbr"
        };

        /// <summary>
        /// A tag, typed after its "&lt;": "div&gt;&lt;/div&gt;" with the caret between the tags; an
        /// element without content gets "img &gt;" with the caret before the "&gt;" for its attributes.
        /// </summary>
        public AutoFillData(AutoFillHTMLTag tag)
        {
            Text = tag.Tag;
            if (VoidTags.Contains(tag.Tag))
            {
                CompletionText = tag.Tag + " >";
                CarretPos = tag.Tag.Length + 1;
            }
            else
            {
                CompletionText = tag.Tag + "></" + tag.Tag + ">";
                CarretPos = tag.Tag.Length + 1;
            }
            Description = "<" + tag.Tag + ">";
        }

        /// <summary>
        /// An attribute: name="" with the caret between the quotes.
        /// </summary>
        public AutoFillData(AutoFillHTMLAttribute attribute)
        {
            Text = attribute.Tag;
            CompletionText = attribute.Tag + "=\"\"";
            CarretPos = attribute.Tag.Length + 2;
            Description = attribute.Tag;
        }

        /// <summary>
        /// A value inside the quotes of an attribute, with the caret after it.
        /// </summary>
        public AutoFillData(AutoFillAttributeValue value)
        {
            Text = value.Value;
            CompletionText = value.Value;
            CarretPos = value.Value.Length;
            Description = value.Description;
        }

        /// <summary>
        /// The text the list is filtered by (the name of the tag, attribute or value).
        /// </summary>
        public string Text { get; }

        public object Content
        {
            get { return Text; }
        }

        public object Description { get; }

        /// <summary>
        /// The text that replaces what was typed.
        /// </summary>
        public string CompletionText { get; }

        /// <summary>
        /// Caret index inside CompletionText after the completion.
        /// </summary>
        public int CarretPos { get; }

        public void Complete(TextArea textArea, ISegment completionSegment, EventArgs insertionRequestEventArgs)
        {
            textArea.Document.Replace(completionSegment, CompletionText);
            AutoFillCompleted?.Invoke(this, new AutoFillEventArgs(CompletionText, CarretPos));
        }
    }
}
