// Stand-in for AvalonEdit's AvalonEditCommands: the editor commands the text area binds.
using System.Windows.Input;

namespace ICSharpCode.AvalonEdit
{
    public static class AvalonEditCommands
    {
        public static readonly RoutedCommand IndentSelection = new RoutedCommand("IndentSelection", typeof(TextEditor),
            new InputGestureCollection { new KeyGesture(Key.I, ModifierKeys.Control) });
    }
}
