// Stand-in for AvalonEdit's TextEditorOptions.
namespace ICSharpCode.AvalonEdit
{
    public class TextEditorOptions
    {
        /// <summary>
        /// Lets the last line scroll up to the top of the view.
        /// </summary>
        public bool AllowScrollBelowDocument { get; set; }
    }
}
